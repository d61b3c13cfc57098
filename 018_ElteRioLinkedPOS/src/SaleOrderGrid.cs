/*
 * Shows a point-of-sale order as a grid in which each row's Tag holds the VMSaleOrderItemSold for
 * that line, while m_SaleOrder holds the order the totals are computed on. Lines arrive through
 * AddOrUpdateItem, AddItem or ExchangeSale. Price, quantity and discount edits write a grid cell
 * and then call UpdateGridSaleOrderItem, which reapplies discount and tax rules to the line and
 * calls CalculateTotal. CalculateTotal rebuilds the order's sold-item list from the rows,
 * finalizes the order through the LinkedPOS context and raises the total events. Most edits then
 * clear recorded payments and raise _PaymentGridReset.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Barcoder;
    using ElteRio.Common;
    using ElteRio.LinkedPOS.Common;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.Windows;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    
    /// <summary>
    /// User control class for Sale order Grid.
    /// </summary>
    public partial class SaleOrderGrid : UserControl
    {
        #region Object lock
        /// <summary>
        /// SyncLocker
        /// </summary>
        readonly object SyncLocker = new object();
        #endregion
        
        /// <summary>
        /// Row Height
        /// </summary>
        public static int ROW_HEIGHT = 26;

        /// <summary>
        /// Parent form
        /// </summary>
        Form parentForm = null;
        #region Cell Index
        /// <summary>
        /// Column positions in the grid. They must match both the order in which the designer adds
        /// the columns (delete image, serial, code, name, info image, price, quantity, discount,
        /// tax, total) and the order in which AddOrUpdateItem, AddItem and ExchangeSale append
        /// cells to a new row, because every handler reads and writes cells by these numbers.
        /// </summary>
        public const int CELL_INDEX_IMGE = 0;
        public const int CELL_INDEX_SERL = 1;
        public const int CELL_INDEX_CODE = 2;
        public const int CELL_INDEX_NAME = 3;
        public const int CELL_INDEX_INFO = 4;
        public const int CELL_INDEX_PRCE = 5;
        public const int CELL_INDEX__QTY = 6;
        public const int CELL_INDEX_DISC = 7;
        public const int CELL_INDEX__TAX = 8;
        public const int CELL_INDEX_TOTL = 9;
        #endregion
        #region Grid Cell Styles
        /// <summary>
        /// Styles built by the _ViewSize setter and then handed to the grid; they stay null until
        /// that setter has run at least once.
        /// </summary>
        DataGridViewCellStyle ColumnHeadersDefaultCellStyle = null;
        DataGridViewCellStyle RowDefaultCellStyle = null;
        DataGridViewCellStyle AltRowDefaultCellStyle = null;
        #endregion

        /// <summary>
        /// Backing field for Customer. Load and Reset replace it with a fresh VMAccounts, and
        /// CalculateTotal does the same when it is null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Customer = null;
        /// <summary>
        /// Backing field for SaleOrder, the order that CalculateTotal fills and finalizes. Load and
        /// Reset replace it with a new VMSaleOrderEx, and ExchangeSale swaps in the order passed to
        /// it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMSaleOrderEx m_SaleOrder = null;

        /// <summary>
        /// Discount coupon alert
        /// </summary>
        private DiscountCouponAlert m_DiscountCouponAlert = null;

        /// <summary>
        /// Balloon tooltip for discount and tax details
        /// </summary>
        private ToolTip m_TooltipBalloon = new ToolTip();

        public int m_RowIndexForEdit;
        public int m_CellIndexForEdit;
        public object m_CellValueBeforeEdit;
        
        #region UI Settings
        /// <summary>
        /// View Size
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enSize m_ViewSize = enSize.Medium;


        /// <summary>
        /// ViewSize
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public enSize _ViewSize
        {
            get
            {
                return m_ViewSize;
            }
            set
            {
                // The value is stored first, so the getter reports the new size even if one of the
                // steps below throws.
                m_ViewSize = value;

                // The font point size follows the view size, with Medium at 12 and each step
                // moving one point: Small 10, MidSmall 11, MidLarge 13 and Large 14. Any unlisted
                // value keeps the starting 12.
                int fontSize = 12;
                switch (m_ViewSize)
                {
                    case enSize.Small:
                        fontSize = 10;
                        break;

                    case enSize.MidSmall:
                        fontSize = 11;
                        break;

                    case enSize.Medium:
                        fontSize = 12;
                        break;

                    case enSize.MidLarge:
                        fontSize = 13;
                        break;

                    case enSize.Large:
                        fontSize = 14;
                        break;
                }

                // Three new style objects are created on every assignment instead of editing the
                // old ones, so the grid receives fresh instances that carry the new font. Headers
                // use a bold font, while body and alternating rows use a regular one. Alternating
                // rows differ from body rows only by their Azure background.
                ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
                ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                RowDefaultCellStyle = new DataGridViewCellStyle();
                RowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                RowDefaultCellStyle.BackColor = Color.White;
                RowDefaultCellStyle.Font = new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                RowDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                RowDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                RowDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                RowDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                AltRowDefaultCellStyle = new DataGridViewCellStyle();
                AltRowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                AltRowDefaultCellStyle.BackColor = Color.Azure;
                AltRowDefaultCellStyle.Font = new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                AltRowDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                AltRowDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                AltRowDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                AltRowDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                // The grid field is null until InitializeComponent has run, so an earlier
                // assignment only rebuilds the style fields; the fonts and styles reach the grid
                // only when it exists.
                if (GridSaleOrderItems != null)
                {
                    GridSaleOrderItems.Font = new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    GridSaleOrderItems.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
                    GridSaleOrderItems.DefaultCellStyle = RowDefaultCellStyle;
                    GridSaleOrderItems.AlternatingRowsDefaultCellStyle = AltRowDefaultCellStyle;
                }

                // ROW_HEIGHT is static, so it is shared by every SaleOrderGrid instance and by
                // rows that AddOrUpdateItem creates later. Small gives 22, MidSmall 24, and Medium
                // or any unlisted value 26. MidLarge and Large leave the height at whatever the
                // last assignment set; for example, Small followed by Large keeps 22.
                switch (m_ViewSize)
                {
                    case enSize.Small:
                        SaleOrderGrid.ROW_HEIGHT = 22;
                        break;

                    case enSize.MidSmall:
                        SaleOrderGrid.ROW_HEIGHT = 24;
                        break;

                    case enSize.MidLarge:
                    case enSize.Large:
                        break;

                    default:
                        SaleOrderGrid.ROW_HEIGHT = 26;
                        break;
                }

                // The header height follows the row height (24 for MidSmall, for example), so
                // header and rows line up.
                GridSaleOrderItems.ColumnHeadersHeight = ROW_HEIGHT;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Open Sale Order Control Settings
        /// </summary>
		/// <param name="settings">SaleOrderGridSettings</param>
        public delegate void OpenSaleOrderControlSettings(ref SaleOrderGridSettings settings);
        /// <summary>
        /// Raised once from Load with a null settings reference. A handler that assigns a
        /// SaleOrderGridSettings through the ref parameter supplies column widths, which are
        /// applied by column index.
        /// </summary>
        public event OpenSaleOrderControlSettings _OnOpenSaleOrderControlSettings;

        /// <summary>
        /// Save Sale Order Control Settings
        /// </summary>
		/// <param name="settings">SaleOrderGridSettings</param>
        public delegate void SaveSaleOrderControlSettings(SaleOrderGridSettings settings);
        /// <summary>
        /// Raised while the parent form is closing. It carries the current width of every column in
        /// column order, which is the same layout that Load and SetControlSettings read back.
        /// </summary>
        public event SaveSaleOrderControlSettings _OnSaveSaleOrderControlSettings;
        
		/// <summary>
		/// Sale Order Item Added Event
		/// </summary>
		/// <param name="row">DataGridViewRow</param>
		/// <param name="item">VMItem</param>
		/// <param name="itemCount">itemCount</param>
        public delegate void SaleOrderItemAdded(DataGridViewRow row, VMItem item, int itemCount);
        /// <summary>
        /// Raised from the grid's RowsAdded handler after the information sound plays. It passes
        /// the new row, that row's Tag cast to VMItem, and the row count after the add.
        /// </summary>
        public event SaleOrderItemAdded _OnSaleOrderItemAdded;

        /// <summary>
        /// Sale Order Item Removed Event
        /// </summary>
		/// <param name="itemCount">itemCount</param>
        public delegate void SaleOrderItemRemoved(int itemCount);
        /// <summary>
        /// Raised from the grid's RowsRemoved handler with the number of rows left.
        /// </summary>
        public event SaleOrderItemRemoved _OnSaleOrderItemRemoved;
        
        /// <summary>
        /// SubTotal Changed Event
        /// </summary>
		/// <param name="subTotal">subTotal</param>
        public delegate void SubTotalChanged(decimal subTotal);
        /// <summary>
        /// Raised from CalculateTotal with the order's GrandSubTotal after finalizing, and with
        /// zero from Reset.
        /// </summary>
        public event SubTotalChanged _OnSubTotalChanged;

        /// <summary>
        /// Tax Amount Changed Event
        /// </summary>
        /// <param name="subTotal">subTotal</param>
        public delegate void TaxAmountChanged(decimal subTotal);
        /// <summary>
        /// Raised from CalculateTotal with the order's GrandTaxAmount, and with zero from Reset.
        /// </summary>
        public event TaxAmountChanged _OnTaxAmountChanged;
        
        /// <summary>
        /// Discount Amount Changed Event
        /// </summary>
		/// <param name="subTotal">subTotal</param>
        public delegate void DiscountAmountChanged(decimal subTotal);
        /// <summary>
        /// Raised from CalculateTotal with the order's GrandDiscountAmount, and with zero from
        /// Reset.
        /// </summary>
        public event DiscountAmountChanged _OnDiscountAmountChanged;
        
        /// <summary>
        /// Grand Total Changed Event
        /// </summary>
		/// <param name="grandTotal">grandTotal</param>
        public delegate void GrandTotalChanged(decimal grandTotal);
        /// <summary>
        /// Raised from CalculateTotal with GrandTotal, the same figure written to UnpaidUnsettled
        /// and to the payment collection's TotalDue, and with zero from Reset.
        /// </summary>
        public event GrandTotalChanged _OnGrandTotalChanged;

        /// <summary>
        /// Sale Order Reset Event
        /// </summary>
        public delegate void SaleOrderReset();
        /// <summary>
        /// Raised by Reset after the rows are cleared and the order and customer replaced, before
        /// the four total events report zero.
        /// </summary>
        public event SaleOrderReset _OnSaleOrderReset;

        /// <summary>
        /// Payment Grid Reset
        /// </summary>
        /// <param name="itemCount">itemCount</param>
        public delegate void PaymentGridReset(int itemCount);
        /// <summary>
        /// Raised after a change has cleared the order's payment entries and payment info. It
        /// passes an item count so a listening payment view can discard what it shows.
        /// </summary>
        public event PaymentGridReset _PaymentGridReset;
        
        /// <summary>
        /// Sale Order Ready Event
        /// </summary>
		/// <param name="saleOrder">VMSaleOrder</param>
        public delegate void SaleOrderReady(VMSaleOrder saleOrder);
        /// <summary>
        /// Raised by FinalizeSaleOrder after the totals have been recalculated, passing
        /// m_SaleOrder.
        /// </summary>
        public event SaleOrderReady _OnSaleOrderReady;

        /// <summary>
        /// Quantity Edit Completed
        /// </summary>
        /// <param name="dgvRow"></param>
        public delegate void QuantityEditCompleted(DataGridViewRow dgvRow);
        public event QuantityEditCompleted _OnQuantityEditCompleted;
        #endregion
        
        #region Public Properties
        /// <summary>
        /// Customer
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        [DefaultValue(null)]
        public VMAccounts Customer
        {
            get
            {
                return m_Customer;
            }
            set
            {
                // Setting a customer copies its badge id onto the current order when both exist,
                // then recalculates. CalculateTotal copies the account id and badge id again, or
                // substitutes a walk-in customer with badge 0 when the new value is null.
                m_Customer = value;
                if ((m_Customer != null) && (SaleOrder != null))
                {
                    if (SaleOrder.BadgeIdFK != m_Customer.BadgeIdFK)
                    {
                        SaleOrder.BadgeIdFK = m_Customer.BadgeIdFK;
                    }

                    SaleOrder.BadgeIdFK = m_Customer.BadgeIdFK;
                }

                // Runs even when no order exists; CalculateTotal returns at once in that case.
                CalculateTotal(SaleOrder);
            }
        }
        
        /// <summary>
        /// Sale Order
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        [DefaultValue(null)]
        public VMSaleOrderEx SaleOrder
        {
            get
            {
                return m_SaleOrder;
            }
            set
            {
                // The order is stored as given, without recalculation; FinalizeSaleOrder or any
                // edit path refreshes its totals.
                m_SaleOrder = value;
            }
        }
        
		/// <summary>
		/// Numeric Field OSK
		/// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NumericFieldOSK fldDeliveryCharges;
        [Browsable(false)]
        [ReadOnly(false)]
        public NumericFieldOSK FldDeliveryCharges
        {
            get
            {
                return fldDeliveryCharges;
            }
            set
            {
                // Only the first non-null value is accepted and subscribed to. Later assignments,
                // including null, are ignored, so the value-changed handler is never attached
                // twice and the field cannot be swapped.
                if (fldDeliveryCharges == null && value != null)
                {
                    fldDeliveryCharges = value;
                    fldDeliveryCharges._OnValueChanged += new NumericValueChanged(NumericValueChanged_Handler);
                }
            }
        }

        /// <summary>
        /// Discount
        /// </summary>
        public decimal Discount
        {
            get
            {
                // Returns zero before Load has created an order. Otherwise it returns the discount
                // stored on the order by the last CalculateTotal, not a fresh calculation.
                if (m_SaleOrder == null)
                {
                    return decimal.Zero;
                }
                return m_SaleOrder.GrandDiscountAmount;
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Tax
        /// </summary>
        public decimal Tax
        {
            get
            {
                // Returns zero without an order; otherwise the tax stored on the order by the last
                // CalculateTotal.
                if (m_SaleOrder == null)
                {
                    return decimal.Zero;
                }
                return m_SaleOrder.GrandTaxAmount;
            }
            set
            {
            }
        }

        /// <summary>
        /// ShowSaleOrderItemDiscountColumn
        /// </summary>
        public bool ShowSaleOrderItemDiscountColumn
        {
            get
            {
                // The discount column is shown only when a client context and a LinkedPOS instance
                // exist and the cache holds at least one item discount definition.
                // ApplyRuntimeSettings reads this value.
                return CClientContext.Current != null &&
                    CClientContext.Current.LinkedPOS != null &&
                    CClientContext.Current.LinkedPOS.Cache.ItemDiscountDefinations.Count > 0;
            }
        }

        /// <summary>
        /// ShowSaleOrderItemTaxColumn
        /// </summary>
        public bool ShowSaleOrderItemTaxColumn
        {
            get
            {
                // Same test against the item sale tax definitions; it controls the visibility of
                // the tax column.
                return CClientContext.Current != null &&
                    CClientContext.Current.LinkedPOS != null &&
                    CClientContext.Current.LinkedPOS.Cache.ItemSaleTaxDefinations.Count > 0;
            }
        }

        /// <summary>
        /// SaleOrderItemCount
        /// </summary>
        public int SaleOrderItemCount
        {
            get
            {
                // Returns the grid's row count, or zero when the grid has not been created.
                if (GridSaleOrderItems != null &&
                    GridSaleOrderItems.Handle != IntPtr.Zero)
                {
                    return GridSaleOrderItems.Rows.Count;
                }

                return 0;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Sale Order Grid Constructor
        /// </summary>
        public SaleOrderGrid()
        {
            // Builds the grid and its ten columns. It must run before anything else touches
            // GridSaleOrderItems or its columns.
            InitializeComponent();
            
            GridSaleOrderItems.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
            GridSaleOrderItems.DefaultCellStyle = RowDefaultCellStyle;
            GridSaleOrderItems.AlternatingRowsDefaultCellStyle = AltRowDefaultCellStyle;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Sale Order Grid Load
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void SaleOrderGrid_Load(object sender, EventArgs e)
        {
            // In the designer none of the runtime work below runs: no settings event, no
            // localisation and no calls into CClientContext.
            if (this.IsDesignMode() == true)
            {
                return;
            }

            // Discount and tax column visibility is applied before saved widths are restored, and
            // again after the headers are localized.
            this.ApplyRuntimeSettings();

            if (_OnOpenSaleOrderControlSettings != null)
            {
                // The settings start as null and are used only if a handler assigns them. Widths
                // are applied by column index: entries past the tenth column are ignored, and a
                // shorter saved list leaves the remaining columns at their designer widths.
                SaleOrderGridSettings gridSettings = null;
                _OnOpenSaleOrderControlSettings(ref gridSettings);
                if (gridSettings != null &&
                    gridSettings.ColumnWidth != null)
                {
                    for (int colIndex = 0; colIndex < gridSettings.ColumnWidth.Count; colIndex++)
                    {
                        if (colIndex < GridSaleOrderItems.Columns.Count)
                        {
                            GridSaleOrderItems.Columns[colIndex].Width = gridSettings.ColumnWidth[colIndex];
                        }
                    }
                }

            }
            // The additional-info image column is pinned to 18 pixels whatever width was saved,
            // matching its designer width and minimum.
            if (GridSaleOrderItems.Columns[CELL_INDEX_INFO].Width != 18)
            {
                GridSaleOrderItems.Columns[CELL_INDEX_INFO].Width = 18;
            }
            // A fresh customer and order replace any earlier ones, so totals start from an empty
            // order.
            m_Customer = new VMAccounts();
            m_SaleOrder = new VMSaleOrderEx();
            
            // Each header's designer text is passed to CLocale.GetTextByName and replaced by the
            // result. The two image columns have empty headers and are left alone.
            Item_Code.HeaderText = CLocale.GetTextByName(Item_Code.HeaderText);
            ItemName.HeaderText = CLocale.GetTextByName(ItemName.HeaderText);
            Serial.HeaderText = CLocale.GetTextByName(Serial.HeaderText);
            Price.HeaderText = CLocale.GetTextByName(Price.HeaderText);
            Qty.HeaderText = CLocale.GetTextByName(Qty.HeaderText);
            TaxAmt.HeaderText = CLocale.GetTextByName(TaxAmt.HeaderText);
            DiscountAmt.HeaderText = CLocale.GetTextByName(DiscountAmt.HeaderText);
            ItemTotal.HeaderText = CLocale.GetTextByName(ItemTotal.HeaderText);

            // Reapplies discount and tax column visibility once the headers are final.
            this.ApplyRuntimeSettings();

                        // Builds two maps for CReportManagerEx: one from department id to
                        // department, and one from item id to its department, where item ids match
                        // case-insensitively.
                        Dictionary<int, VMItemDepartments> deptMap = new Dictionary<int, VMItemDepartments>();
                        Dictionary<string, VMItemDepartments> itemDeptMap = new Dictionary<string, VMItemDepartments>(StringComparer.OrdinalIgnoreCase);
                        List<VMItemDepartments> deptList = null;
                        // Departments are fetched into deptList; a null or empty result leaves
                        // deptMap empty. Department ids must be unique, because Dictionary.Add
                        // throws on a repeated key and the exception would leave Load.
                        CClientContext.Current.LinkedPOS.GetItemDepartmentsList(
                            ref deptList,
                            null);
                        if (deptList?.Count > 0)
                        {
                            foreach (VMItemDepartments vmDept in deptList)
                            {
                                deptMap.Add(
                                    vmDept.DepartmentIdPK,
                                    vmDept);
                            }
                        }

                        List<VMItemDepartmentItem> deptItemList = null;
                        // Each department-item link maps its item id to its department object, and
                        // a later link for the same item overwrites an earlier one. Every link's
                        // department id must be in deptMap, or the indexer throws
                        // KeyNotFoundException.
                        CClientContext.Current.LinkedPOS.GetItemDepartmentItems(
                            ref deptItemList,
                            null);
                        if(deptItemList?.Count>0)
                        {
                            foreach(VMItemDepartmentItem deptItem in deptItemList)
                            {
                                itemDeptMap[deptItem.ItemIdPK] = deptMap[deptItem.DepartmentIdFK];
                            }
                        }

                // Both maps are handed over even when they are empty.
                CReportManagerEx.SetRetailDepartmentMap(deptMap, itemDeptMap);
        }

        /// <summary>
        /// Sale Order Grid Parent Changed
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void SaleOrderGrid_ParentChanged(object sender, EventArgs e)
        {
            // Unhooks from the previous form first, so a control moved to another form stops
            // reacting to the old form's closing.
            if (parentForm != null)
            {
                parentForm.Closing -= SaleOrderControlParentForm_Closing;
            }

            // FindForm returns null while the control has no form ancestor; in that case no
            // handler is attached.
            parentForm = this.FindForm();
            if (parentForm != null)
            {
                parentForm.Closing += SaleOrderControlParentForm_Closing;
            }
        }

        /// <summary>
        /// Sale Order Control Parent Form Closing
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        void SaleOrderControlParentForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unsubscribes and forgets the form before saving, so this handler runs at most once
            // for that form. ParentChanged attaches it again if the control is reparented.
            parentForm.Closing -= SaleOrderControlParentForm_Closing;
            parentForm = null;

            if (_OnSaveSaleOrderControlSettings != null)
            {
                // Widths are collected in column order, the layout that Load and
                // SetControlSettings apply back by index.
                SaleOrderGridSettings gridSettings = new SaleOrderGridSettings();
                for (int colIndex = 0; colIndex < GridSaleOrderItems.Columns.Count; colIndex++)
                {
                    gridSettings.ColumnWidth.Add(GridSaleOrderItems.Columns[colIndex].Width);
                }

                _OnSaveSaleOrderControlSettings(gridSettings);
            }
        }
        #endregion

        #region FldDeliveryCharges_OnValueChanged
        /// <summary>
        /// Numeric value changed Handler
        /// </summary>
        /// <param name="_NumericBox"></param>
        /// <param name="_NewValue"></param>
        private void NumericValueChanged_Handler(Object _NumericBox, decimal _NewValue)
        {
            // Without an order there is nothing to update, and the delivery charge change is
            // ignored.
            if (m_SaleOrder != null)
            {
                // The field's current value, not the event argument, is stored as the delivery
                // charge before the totals are recalculated.
                m_SaleOrder.DeliveryCharges = fldDeliveryCharges._Value;
                CalculateTotal();
                // The grand total has just changed, so payments already recorded are cleared and
                // listeners are told through _PaymentGridReset with the current row count.
                SaleOrder.PaymentEntryCollection.Clear();
                SaleOrder.PaymentInfoList.Clear();
                _PaymentGridReset?.Invoke(GridSaleOrderItems.Rows.Count);
                // Set after CalculateTotal, because CalculateTotal ends by clearing IsDirty.
                SaleOrder.IsDirty = true;
            }
        }
        #endregion

        #region Delete Button Handling
        /// <summary>
        /// Item Delete Button Click Handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        public void btnDeleteItem_Click(object sender, EventArgs e)
        {
            // Acts on the current row; without a current row there is nothing to delete.
            if (GridSaleOrderItems.CurrentRow == null)
            {
                return;
            }

            // The row object is kept so that its name and quantity cells can still be read for the
            // audit text after the row has left the grid.
            int rowIndex = GridSaleOrderItems.CurrentRow.Index;
            DataGridViewRow dgvRow = GridSaleOrderItems.Rows[rowIndex];
            try
            {
                
                // Deletion first needs a Success result from the permission check (system
                // administrator or cancel-item permission), then a successful supervisor override.
                // A failed permission check shows the localized permission-denied error; a failed
                // override returns without showing a message from this method.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_CANCEL_SALE_ORDER_ITEM.PermissionIdPK) != enReturnCode.Success)
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.Permission_Denied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Permission_Denied]), null);
                    return;
                }

                if (CUserAuth.RetailSaleOrderItemSupervisorOverride(
                    this.FindForm(),
                    true) != enReturnCode.Success)
                {
                    return;
                }

                // Removing the row raises RowsRemoved, which reports the new row count to
                // _OnSaleOrderItemRemoved.
                GridSaleOrderItems.Rows.RemoveAt(rowIndex);

                // Each deletion is recorded as an ITEM_DELETED audit entry for the user's current
                // office, sales desk and login, keyed by a new GUID. Its localized description
                // reads, for example, "Item Tea, Quantity 2 deleted from sale order".
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "SALES_TERMINAL",
                    Actions = "ITEM_DELETED",
                    Description = string.Format(CLocale.GetTextByName("ITEM_DELETED_DESCR", "Item {0}, Quantity {1} deleted from sale order"), dgvRow.Cells[CELL_INDEX_NAME].Value, dgvRow.Cells[CELL_INDEX__QTY].Value)
                });

                // The remaining rows are renumbered from 1 in grid order, both in the serial cell
                // and in each line's SerialNumber. Deleting row 2 of 4, for example, turns serials
                // 1, 3, 4 into 1, 2, 3.
                VMSaleOrderItemSold saleItem = null;
                for (int rowCount = 0; rowCount < GridSaleOrderItems.Rows.Count; rowCount++)
                {
                    saleItem = GridSaleOrderItems.Rows[rowCount].Tag as VMSaleOrderItemSold;
                    if (saleItem != null)
                    {
                        saleItem.SerialNumber = rowCount + 1;
                    }

                    GridSaleOrderItems.Rows[rowCount].Cells[CELL_INDEX_SERL].Value = rowCount + 1;

                    if (saleItem.ItemStockTemp != null)
                    {
                        saleItem.ItemStockTemp.QuantitySold -= saleItem.QuantitySold;
                        CClientContext.Current.LinkedPOS.SaveUpdateItemStockPark(saleItem.ItemStockTemp, enEntityState.SaveUpdate);
                    }
                }

                // Totals are recomputed from the rows that remain.
                CalculateTotal();
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is written to the log and not rethrown.
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }
        #endregion

        #region Additional Info Button Handling
        /// <summary>
        /// Additional Information Button Click Handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        public void btnAdditionalInformation_Click(object sender, EventArgs e)
        {
            // Works only on the current row, and only when that row's Tag holds a sold item.
            if (GridSaleOrderItems.CurrentRow == null)
            {
                return;
            }

            int rowIndex = GridSaleOrderItems.CurrentRow.Index;
            VMSaleOrderItemSold saleItem = GridSaleOrderItems.Rows[rowIndex].Tag as VMSaleOrderItemSold;
            if (saleItem == null)
            {
                return;
            }

            // The existing note is kept in the info cell's Tag and is passed to the dialog to
            // prefill it.
            string addlInfo = GridSaleOrderItems.Rows[rowIndex].Cells[CELL_INDEX_INFO].Tag as string;
            using (ItemAdditionalInfoDialog infoDialog = new ItemAdditionalInfoDialog(saleItem.ItemName, addlInfo))
            {
                if (infoDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A note is stored only on OK and only when it is not blank. A blank entry
                    // leaves the previous note and the displayed name unchanged, so this dialog
                    // cannot clear a note.
                    if (!string.IsNullOrWhiteSpace(infoDialog.AdditionalInformation))
                    {
                        saleItem.ItemAdditionalInfo = infoDialog.AdditionalInformation;
                        GridSaleOrderItems.Rows[rowIndex].Cells[CELL_INDEX_INFO].Tag = infoDialog.AdditionalInformation;
                        // The name cell is rebuilt from the line's own ItemName, not from the cell
                        // text, so repeated edits replace the note rather than stack it. "Tea"
                        // with note "no sugar" shows "Tea (no sugar)"; a later note "iced" shows
                        // "Tea (iced)".
                        GridSaleOrderItems.Rows[rowIndex].Cells[CELL_INDEX_NAME].Value = string.Format("{0} ({1})", saleItem.ItemName, infoDialog.AdditionalInformation);
                    }
                }
            }
        }
        #endregion

        #region Adjust Quantity Button Handling
        /// <summary>
        /// Adjust Item Quantity Button Click Handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        public void btnAdjustItemQuantity_Click(object sender, EventArgs e)
        {
            // Applies to the current row; rows without a sold item in their Tag are ignored.
            if (GridSaleOrderItems.CurrentRow == null)
            {
                return;
            }

            int rowIndex = GridSaleOrderItems.CurrentRow.Index;
            DataGridViewRow dgvRow = GridSaleOrderItems.Rows[rowIndex];

            VMSaleOrderItemSold saleItem = dgvRow.Tag as VMSaleOrderItemSold;
            if (saleItem == null)
            {
                return;
            }

            // Weighing-scale lines take their quantity from the barcode and are not adjusted here.
            if (saleItem.IsWeighingScaleItem == false)
            {
                // The dialog opens at the quantity currently shown in the cell and accepts the
                // locale's number of quantity decimals.
                decimal existingQty = dgvRow.Cells[CELL_INDEX__QTY].Value.ToDecimal(0.0m).Value;
                using (QuantityNumPadDialog quantityDlg = new QuantityNumPadDialog() 
                    {
                        _Quantity = existingQty,
						_DecimalPlaces = CLocale.DigitsAfterDecimalInQuantity
					} )
                {
                    if (quantityDlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        decimal newQty = quantityDlg._Quantity;
                        // A lower or equal quantity is written straight into the cell, and the row
                        // is recalculated from it. A higher quantity is not written here. Only the
                        // difference goes through AddOrUpdateItem, so the stock and
                        // maximum-quantity checks see the full total. For example, a row at 3
                        // raised to 5 sends 2, and AddOrUpdateItem adds the existing 3 to check a
                        // total of 5.
                        if (newQty <= existingQty)
                        {
                            dgvRow.Cells[CELL_INDEX__QTY].Value = CFormatHelper.FormatNumber(newQty, CLocale.DigitsAfterDecimalInQuantity);
                            UpdateGridSaleOrderItem(dgvRow);
                        }
                        else if (newQty > existingQty)
                        {
                            decimal remainderQty = Math.Round(newQty - existingQty, CLocale.DigitsAfterDecimalInQuantity);
                            decimal existingQtySold = 0.0m;
                            decimal totalQtySold = 0.0m;
							// With merging on, AddOrUpdateItem writes the combined total into the
							// matching row. With merging off, it appends a new row that holds only
							// the difference.
							this.AddOrUpdateItem(saleItem.Item, null, remainderQty, ref existingQtySold, ref totalQtySold);
                        }
                    }
                }
            }
        }
        #endregion

        #region Adjust Price Button Handing
        /// <summary>
        /// Adjust Item Price Button Click Handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        public void btnAdjustPrice_Click(object sender, EventArgs e)
        {
            // Price changes need the system administrator or modify-price permission. The check
            // runs before the current row is examined, so a denied user sees the error even when
            // the grid is empty.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_PRICE_IN_SALES_ORDER.PermissionIdPK) != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Permission_Denied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Permission_Denied]), null);
                return;
            }

            if (GridSaleOrderItems.CurrentRow == null)
            {
                return;
            }

            int rowIndex = GridSaleOrderItems.CurrentRow.Index;
            DataGridViewRow dgvRow = GridSaleOrderItems.Rows[rowIndex];

            VMSaleOrderItemSold saleItem = dgvRow.Tag as VMSaleOrderItemSold;
            if (saleItem == null)
            {
                return;
            }

            // Weighing-scale prices come from the barcode and are not edited here.
            if (saleItem.IsWeighingScaleItem == false)
            {
                decimal unitPrice = dgvRow.Cells[CELL_INDEX_PRCE].Value.ToDecimal(0.0m).Value;
                using (AmountNumPadDialog amountDlg = new AmountNumPadDialog()
                    {
                        _Amount = unitPrice,
						_DecimalPlaces = CLocale.DigitsAfterDecimalInAmount
					})
                {
                    // Cancelling, or entering zero or a negative amount, leaves the price as it
                    // was. An accepted amount is written to the cell, formatted to the locale's
                    // amount decimals, and UpdateGridSaleOrderItem reads the new unit price back
                    // from that cell.
                    if (amountDlg.ShowDialog(this.FindForm()) == DialogResult.OK &&
                        amountDlg._Amount > 0.0m)
                    {
                        dgvRow.Cells[CELL_INDEX_PRCE].Value = CFormatHelper.FormatNumber(amountDlg._Amount, CLocale.DigitsAfterDecimalInAmount);
                        UpdateGridSaleOrderItem(dgvRow);
                    }
                }
            }
        }
        #endregion

        #region Grid Item Selection
        /// <summary>
        /// Sale Item Router Grid Cell Mouse Enter
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void SaleOrderItems_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Data rows show a hand cursor over the delete and info image cells, which act as
            // buttons on click. Header cells and all other columns get the default cursor.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == CELL_INDEX_IMGE || 
                    e.ColumnIndex == CELL_INDEX_INFO)
                {
                    GridSaleOrderItems.Cursor = Cursors.Hand;
                    return;
                }
            }

            GridSaleOrderItems.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sale Item Router Grid Cell Mouse Leave
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void SaleOrderItems_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell the pointer leaves restores the default cursor, so the hand never sticks
            // after the pointer has moved off an image cell.
            GridSaleOrderItems.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sale Item Router Grid Cell Mouse Click
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void SaleOrderItems_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks arrive with row index -1 and are ignored, as are rows without a sold
            // item in their Tag.
            if (e.RowIndex < 0)
            {
                return;
            }

            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;

            DataGridViewRow dgvRow = GridSaleOrderItems.Rows[rowIndex];
            #region Grid Actions
            VMSaleOrderItemSold saleOrderItem = dgvRow.Tag as VMSaleOrderItemSold;
            if (saleOrderItem == null)
            {
                return;
            }

            // A right-click opens the secondary actions: a stock look-up on the quantity column,
            // or discount selection on the price and discount columns. Any other mouse button runs
            // each column's primary action.
            if (e.Button == MouseButtons.Right)
            {
                if (colIndex == CELL_INDEX__QTY)
                {
                    // The clicked cell becomes current, so the button handlers, which act on the
                    // current row, would now target this row.
                    GridSaleOrderItems.CurrentCell = dgvRow.Cells[colIndex];

                    if (saleOrderItem.IsWeighingScaleItem == false)
                    {
                        VMItem resultItem = null;
                        // Stock is read for the user's current office, and a missing available
                        // figure is shown as zero. When the line has no item object, it is loaded
                        // from the cache. The message reads "Name : stock" or "Name(Code) :
                        // stock", depending on whether the item has a code.
                        if (CClientContext.Current.LinkedPOS.GetItemStock(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            saleOrderItem.ItemIdFK, ref resultItem) == enReturnCode.Success &&
                            resultItem != null)
                        {
                            if (resultItem.StockAvailable.HasValue == false)
                            {
                                resultItem.StockAvailable = 0.0M;
                            }

                            if (saleOrderItem.Item == null)
                            {
                                saleOrderItem.Item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(saleOrderItem.ItemIdFK);
                            }
                            
                            if (saleOrderItem.Item != null)
                            {
                                if (string.IsNullOrWhiteSpace(saleOrderItem.Item.ItemCode))
                                {
                                    Msg.Info(saleOrderItem.Item.ItemName
                                        + " : " +
                                        CFormatHelper.FormatNumber(resultItem.StockAvailable.Value, CLocale.DigitsAfterDecimalInQuantity),
                                        null);
                                }
                                else
                                {
                                    Msg.Info(saleOrderItem.Item.ItemName
                                        + "(" +
                                        saleOrderItem.Item.ItemCode
                                        + ") : " +
                                        CFormatHelper.FormatNumber(resultItem.StockAvailable.Value, CLocale.DigitsAfterDecimalInQuantity),
                                        null);
                                }
                            }
                        }
                    }
                }
                else if (colIndex == CELL_INDEX_PRCE || 
                    colIndex == CELL_INDEX_DISC)
                {
                    GridSaleOrderItems.CurrentCell = dgvRow.Cells[colIndex];

                    // Right-clicking price or discount requires the system administrator or
                    // custom-discount permission. The check runs after the cell has been made
                    // current.
                    if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_GRANT_CUSTOM_DISCOUNTS.PermissionIdPK) != enReturnCode.Success)
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.Permission_Denied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Permission_Denied]), null);
                        return;
                    }

                    if (saleOrderItem.IsWeighingScaleItem == false)
                    {
                        // The dialog receives the sold line itself, and OK recalculates the row.
                        // Rules already on the line survive that recalculation only when its
                        // HasCustomizedDiscountRules or HasCustomizedOrderTaxRules flag is 1.
                        using (SaleOrderItemDiscountSelectionDialog discDlg = new SaleOrderItemDiscountSelectionDialog(saleOrderItem))
                        {
                            if (discDlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                            {
                                UpdateGridSaleOrderItem(dgvRow);
                            }
                        }
                    }
                }
            }
            else
            {
                // A left-click on the delete image runs the same permission, override, audit and
                // renumbering path as the delete button, then stops.
                if (colIndex == CELL_INDEX_IMGE)
                {
                    btnDeleteItem_Click(sender, EventArgs.Empty);
                    return;
                }

                // The same note editing as btnAdditionalInformation_Click, but on the clicked row
                // instead of the current row.
                if (colIndex == CELL_INDEX_INFO)
                {
                    string addlInfo = GridSaleOrderItems.Rows[rowIndex].Cells[CELL_INDEX_INFO].Tag as string;
                    using (ItemAdditionalInfoDialog infoDialog = new ItemAdditionalInfoDialog(saleOrderItem.ItemName, addlInfo))
                    {
                        if (infoDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            if (!string.IsNullOrWhiteSpace(infoDialog.AdditionalInformation))
                            {
                                saleOrderItem.ItemAdditionalInfo = infoDialog.AdditionalInformation;
                                GridSaleOrderItems.Rows[rowIndex].Cells[CELL_INDEX_INFO].Tag = infoDialog.AdditionalInformation;
                                GridSaleOrderItems.Rows[rowIndex].Cells[CELL_INDEX_NAME].Value = string.Format("{0} ({1})", saleOrderItem.ItemName, infoDialog.AdditionalInformation);
                            }
                        }
                    }
                }
                else if (colIndex == CELL_INDEX_PRCE)
                {
                    // A left-click on the price needs the modify-price permission and then opens
                    // the same amount dialog as btnAdjustPrice_Click, with the same rule that the
                    // amount must be positive.
                    if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_PRICE_IN_SALES_ORDER.PermissionIdPK) != enReturnCode.Success)
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.Permission_Denied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Permission_Denied]), null);
                        return;
                    }

                    if (saleOrderItem.IsWeighingScaleItem == false)
                    {
                        decimal unitPrice = dgvRow.Cells[CELL_INDEX_PRCE].Value.ToDecimal(0.0m).Value;
                        using (AmountNumPadDialog amountDlg = new AmountNumPadDialog()
                            {
                                _Amount = unitPrice,
								_DecimalPlaces = CLocale.DigitsAfterDecimalInAmount
							})
                        {
                            if (amountDlg.ShowDialog(this.FindForm()) == DialogResult.OK &&
                                amountDlg._Amount > 0.0m)
                            {
                                dgvRow.Cells[CELL_INDEX_PRCE].Value = CFormatHelper.FormatNumber(amountDlg._Amount, CLocale.DigitsAfterDecimalInAmount);
                                UpdateGridSaleOrderItem(dgvRow);
                            }
                        }
                    }
                }
                else if (colIndex == CELL_INDEX__QTY)
                {
                    // A left-click on the quantity mirrors btnAdjustItemQuantity_Click: decreases
                    // are written in place, and increases pass only the difference to
                    // AddOrUpdateItem.
                    if (saleOrderItem.IsWeighingScaleItem == false)
                    {
                        decimal existingQty = dgvRow.Cells[CELL_INDEX__QTY].Value.ToDecimal(0.0m).Value;
                        using (QuantityNumPadDialog quantityDlg = new QuantityNumPadDialog() 
                            {
                                _Quantity = existingQty,
								_DecimalPlaces = CLocale.DigitsAfterDecimalInQuantity
							})
                        {
                            if (quantityDlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                            {
                                decimal newQty = quantityDlg._Quantity;
                                if (newQty <= existingQty)
                                {
                                    dgvRow.Cells[CELL_INDEX__QTY].Value = CFormatHelper.FormatNumber(newQty, CLocale.DigitsAfterDecimalInQuantity);
                                    UpdateGridSaleOrderItem(dgvRow);
                                }
                                else if (newQty > existingQty)
                                {
                                    decimal remainderQty = Math.Round(newQty - existingQty, CLocale.DigitsAfterDecimalInQuantity);
                                    decimal existingQtySold = 0.0m;
                                    decimal totalQtySold = 0.0m;
									this.AddOrUpdateItem(saleOrderItem.Item, null, remainderQty, ref existingQtySold, ref totalQtySold);
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }
        #endregion

        #region Sale Order Item
        /// <summary>
        /// Sale Item Router Grid Cell Mouse Move
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void SaleOrderItems_MouseMove(object sender, MouseEventArgs e)
        {
            // HitTest maps the pointer to a grid element. Only data cells in the discount column
            // can show the balloon; every other position hides it.
            var hti = GridSaleOrderItems.HitTest(e.X, e.Y);
            // The whole lookup sits inside a try whose catch ignores every exception, so moving
            // the mouse never surfaces an error.
            try
            {
                if (hti != null && 
                    hti.Type == DataGridViewHitTestType.Cell &&
                    hti.ColumnIndex == CELL_INDEX_DISC)
                {
                    VMSaleOrderItemSold saleOrderItem = GridSaleOrderItems.Rows[hti.RowIndex].Tag as VMSaleOrderItemSold;
                    if (saleOrderItem != null)
                    {
                        // The title becomes "Discount", "Tax" or "Discount & Tax", localized,
                        // depending on which of the line's rule lists are non-empty.
                        StringBuilder balloonTitle = new StringBuilder();
                        StringBuilder balloonText = new StringBuilder();

                        if (saleOrderItem.AppliedDiscountRuleList != null && saleOrderItem.AppliedDiscountRuleList.Count > 0)
                        {
                            balloonTitle.Append(CLocale.GetTextByName("DISCOUNT", "Discount"));
                            foreach (var disc in saleOrderItem.AppliedDiscountRuleList)
                            {
                                // Each rule adds one line: its name, its configured amount or
                                // percent, a % sign for percent types, and the per-unit amount
                                // calculated. For example, a 10 percent rule on a 15.00 price
                                // reads "Sale, 10.00% = 1.50" with two amount decimals.
                                balloonText.AppendFormat("{0}, {1}{2} = {3}",
                                        disc.DiscountDefinition.DiscountDefinitionName,
                                        CFormatHelper.FormatNumber(disc.DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount),
                                        disc.DiscountDefinition.DiscountTypeIdFK == (ushort)enDiscountType.Percent ? "%" : "",
                                        CFormatHelper.FormatNumber(disc.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount));
                                balloonText.AppendLine();
                            }
                        }

                        if (saleOrderItem.AppliedTaxRuleList != null && saleOrderItem.AppliedTaxRuleList.Count > 0)
                        {
                            if (balloonTitle.Length > 0)
                            {
                                balloonTitle.Append(" & ");
                            }

                            balloonTitle.Append(CLocale.GetTextByName("TAX", "Tax"));

                            if (balloonText.Length > 0)
                            {
                                // A dashed line separates the discount lines from the tax lines
                                // when both are present.
                                balloonText.AppendLine("---------------------------------------");
                            }

                            foreach (var tax in saleOrderItem.AppliedTaxRuleList)
                            {
                                balloonText.AppendFormat("{0}, {1}{2} = {3}",
                                        tax.TaxDefinition.TaxDefinitionName,
                                        CFormatHelper.FormatNumber(tax.TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount),
                                        tax.TaxDefinition.TaxTypeIdFK == (ushort)enTaxType.Percent ? "%" : "",
                                        CFormatHelper.FormatNumber(tax.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount));
                                balloonText.AppendLine();
                            }
                        }

                        // The balloon is shown only when there is text, so a line with no rules
                        // falls through to the Hide call.
                        if (balloonText.Length > 0)
                        {
                            m_TooltipBalloon.ToolTipTitle = balloonTitle.ToString();
                            m_TooltipBalloon.ToolTipIcon = ToolTipIcon.Info;
                            m_TooltipBalloon.IsBalloon = true;
                            // The balloon is anchored at the middle of the row's name cell, not at
                            // the pointer. The grid fills the control from 0,0, so the grid's cell
                            // rectangle also serves as control coordinates.
                            Rectangle cellRect = GridSaleOrderItems.GetCellDisplayRectangle(CELL_INDEX_NAME, hti.RowIndex, true);
                            m_TooltipBalloon.Show(
                                balloonText.ToString(),
                                this,
                                cellRect.X + cellRect.Width / 2,
                                cellRect.Y + cellRect.Height / 2);
                            // Returning keeps the balloon up; every other mouse move reaches the
                            // Hide call.
                            return;
                        }
                    }
                }

                m_TooltipBalloon.Hide(this);
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Sale Item Router Grid Rows Added
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void SaleOrderItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The sound plays on every row addition, whichever method added the row.
            CClientGlobal.InformationSound.Play();

            if (_OnSaleOrderItemAdded != null)
            {
                // The row index comes from the event, so the row passed is the one just inserted,
                // and the count includes it.
                _OnSaleOrderItemAdded(
                    GridSaleOrderItems.Rows[e.RowIndex],
                    GridSaleOrderItems.Rows[e.RowIndex].Tag as VMItem,
                    GridSaleOrderItems.Rows.Count);
            }
        }
        
        /// <summary>
        /// Sale Item Router Grid Rows Removed
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Arguments</param>
        private void SaleOrderItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Reports the number of rows left after removal; listeners receive no information
            // about which row went.
            if (_OnSaleOrderItemRemoved != null)
            {
                _OnSaleOrderItemRemoved(GridSaleOrderItems.Rows.Count);
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Apply Runtime Settings
        /// </summary>
        private void ApplyRuntimeSettings()
        {
            // Visibility is set only when the grid has exactly ten columns (Count - 1 == 9), the
            // designer layout that the CELL_INDEX constants assume.
            if (GridSaleOrderItems != null &&
                GridSaleOrderItems.Columns != null &&
                GridSaleOrderItems.Columns.Count - 1 == 9)
            {
                GridSaleOrderItems.Columns[CELL_INDEX_DISC].Visible = ShowSaleOrderItemDiscountColumn;
                GridSaleOrderItems.Columns[CELL_INDEX__TAX].Visible = ShowSaleOrderItemTaxColumn;
            }
        }
        #endregion

        /// <summary>
        /// Calculate the Sale Order Total
        /// </summary>
        /// <param name="saleOrder">Sale Order</param>
        private void CalculateTotal(VMSaleOrderEx saleOrder = null)
        {
            // Does nothing in the designer, so design-time edits to Customer raise no events.
            if (this.IsDesignMode() == true)
            {
                return;
            }

            // Without an argument the control's current order is used. If there is still no order,
            // nothing is computed and no total events are raised.
            if (saleOrder == null)
            {
                saleOrder = m_SaleOrder;
            }

            if (saleOrder == null)
            {
                return;
            }

            // A null customer is replaced by a new record set to the walk-in account with badge 0.
            // Otherwise the customer's account and badge are copied onto the order, so the order
            // always follows the current customer.
            if (Customer == null)
            {
                m_Customer = new VMAccounts();
                saleOrder.AccountIdFK =
                    Customer.AccountIdPK =
                    POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK;
                saleOrder.BadgeIdFK =
                    Customer.BadgeIdFK =
                    0;
            }
            else
            {
                saleOrder.AccountIdFK = Customer.AccountIdPK;
                saleOrder.BadgeIdFK = Customer.BadgeIdFK;
            }

            // SoldItems is rebuilt from scratch in grid row order on every call, which makes the
            // grid the source of the order's lines; rows without a sold item in their Tag are
            // skipped. Each line's item keeps an Action of Insert; any other Action is reset to
            // None.
            saleOrder.SoldItems.Clear();
            if (GridSaleOrderItems?.Rows?.Count > 0)
            {
                foreach (DataGridViewRow dgvRow in GridSaleOrderItems.Rows)
                {
                    VMSaleOrderItemSold saleItem = dgvRow.Tag as VMSaleOrderItemSold;
                    if (saleItem != null)
                    {
                        if (saleItem.Item.Action != enAction.Insert)
                        {
                            saleItem.Item.Action = enAction.None;
                        }

                        saleOrder.SoldItems.Add(saleItem);
                    }
                }
            }

            // The order is handed to the LinkedPOS context to finalize. Coupon discount rules run
            // only when the control's SaleOrder has no applied coupons; once one is applied,
            // ApplyDiscountCoupon's coupon stands in their place.
            CClientContext.Current.LinkedPOS.FinalizeSaleOrder(saleOrder);
            if (this.SaleOrder.AppliedDiscountCouponsList == null ||
                this.SaleOrder.AppliedDiscountCouponsList.Count == 0
                )
            {
                CClientContext.Current.LinkedPOS.ApplySaleOrderDiscountCouponRules(saleOrder);
            }

            // The whole grand total is treated as unpaid and set as the amount due on the payment
            // collection, so every recalculation resets both to the new total.
            saleOrder.UnpaidUnsettled = saleOrder.GrandTotal;
            saleOrder.PaymentEntryCollection.TotalDue = saleOrder.GrandTotal;
            // The alert shows only when the number of earned coupons has risen above the stored
            // count. A stored 1 and 2 earned shows it and stores 2; earned falling to 0 stores 0
            // without an alert; an unchanged count does nothing.
            if (saleOrder.DiscountCouponCount != saleOrder.EarnedDiscountCouponsList.Count)
            {
                if (saleOrder.EarnedDiscountCouponsList.Count > 0 &&
                    saleOrder.EarnedDiscountCouponsList.Count > saleOrder.DiscountCouponCount)
                {
                    m_DiscountCouponAlert = new DiscountCouponAlert();
                    m_DiscountCouponAlert.Show();
                }
                saleOrder.DiscountCouponCount = saleOrder.EarnedDiscountCouponsList.Count;
            }
            // The events fire in the order subtotal, discount, tax, grand total, each skipped when
            // it has no subscriber.
            if (_OnSubTotalChanged != null)
            {
                _OnSubTotalChanged(saleOrder.GrandSubTotal);
            }

            if (_OnDiscountAmountChanged != null)
            {
                _OnDiscountAmountChanged(saleOrder.GrandDiscountAmount);
            }

            if (_OnTaxAmountChanged != null)
            {
                _OnTaxAmountChanged(saleOrder.GrandTaxAmount);
            }

            if (_OnGrandTotalChanged != null)
            {
                _OnGrandTotalChanged(saleOrder.GrandTotal);
            }

            // Marks the order clean. Edit paths call this method and then set IsDirty back to
            // true.
            saleOrder.IsDirty = false;
        }

        /// <summary>
        /// Finalize Sale Order
        /// </summary>
        public void FinalizeSaleOrder()
        {
            // Recalculates the current order, then hands it to _OnSaleOrderReady listeners, so
            // they receive up-to-date totals.
            CalculateTotal(m_SaleOrder);

            if (_OnSaleOrderReady != null)
            {
                _OnSaleOrderReady(m_SaleOrder);
            }
        }

        /// <summary>
        /// Add or update sale order item if exists
        /// </summary>
        /// <param name="_Item"></param>
        /// <param name="_WeighingScaleBarcodeDetails"></param>
        /// <param name="_NewQtySold"></param>
        /// <param name="_ExistingQtySold"></param>
        /// <param name="_TotalQtySold"></param>
        /// <returns>bool</returns>
        public bool AddOrUpdateItem(
            VMItem _Item,
            CWeighingScaleBarcodeDetails _WeighingScaleBarcodeDetails,
            decimal _NewQtySold,
            ref decimal _ExistingQtySold,
            ref decimal _TotalQtySold)
        {
            // ret starts as Success, so when over-selling is allowed the stock check is skipped
            // and the add goes ahead.
            enReturnCode ret = enReturnCode.Success;
            // A null item adds nothing and returns false.
            if (_Item == null)
            {
                return false;
            }
            
            // After the scan, dgvRowExisting and saleItemExisting point at the last grid row for
            // the same item id (case-insensitive), skipping exchanged lines. _ExistingQtySold
            // accumulates the quantity of all such rows; it is added to, not reset, so callers
            // pass in zero.
            DataGridViewRow dgvRowExisting = null;
            VMSaleOrderItemSold saleItemExisting = null;

            List<DataGridViewRow> dgvRows = new List<DataGridViewRow>();
            List<VMSaleOrderItemSold> vmSaleOrderItems = new List<VMSaleOrderItemSold>();

            // The scan runs under SyncLocker, and only when no profit-margin rule applies to the
            // item. With such a rule every add becomes its own row, priced from a stock batch.
            lock (SyncLocker)
            {
                if (CClientContext.Current.LinkedPOS.IsProfitMarginRuleApplicable(_Item.ItemIdFK, this.SaleOrder) == false)
                {
                    for (int i = 0; i < GridSaleOrderItems.Rows.Count; i++)
                    {
                        VMSaleOrderItemSold rowOrderItem = this.GridSaleOrderItems.Rows[i].Tag as VMSaleOrderItemSold;

                        if (rowOrderItem != null && 
                            rowOrderItem.IsExchangedItem != 1 && 
                            string.Compare(_Item.ItemIdPK, rowOrderItem.Item.ItemIdPK, true) == 0)
                        {
                            dgvRows.Add(this.GridSaleOrderItems.Rows[i]);
                            vmSaleOrderItems.Add(rowOrderItem);
                            dgvRowExisting = this.GridSaleOrderItems.Rows[i];
                            saleItemExisting = rowOrderItem;

                            if (rowOrderItem != null)
                            {
                                _ExistingQtySold += rowOrderItem.QuantitySold;
                            }
                        }
                    }
                }
            }

            // Example: rows holding 2 and 3 of the item plus a new 1 give existing 5 and total 6.
            // With a maximum of 5 the error reads "Item quantity [6] is more than maximum allowed
            // quantity [5]" and nothing is added. The maximum is tested only once the total has
            // reached the item's minimum selling quantity.
            _TotalQtySold = _ExistingQtySold + _NewQtySold;
            if (_TotalQtySold >= _Item.MinimumSellingQuantity)
            {
                if (_TotalQtySold > _Item.MaximumSellingQuantity)
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_ITEM_QUANTITY_MORE_THAN_MAX_ALLOWED", "Item quantity [{0}] is more than maximum allowed quantity [{1}]."), Math.Round(_TotalQtySold, CLocale.DigitsAfterDecimalInQuantity), Math.Round(_Item.MaximumSellingQuantity, CLocale.DigitsAfterDecimalInQuantity)));
                    return false;
                }
            }
            
            List<VMItemStockDetail> itemStockDetailList = new List<VMItemStockDetail>();
            // Stock is checked for the whole total, not just the new quantity, unless over-selling
            // is allowed.
            if (CRuntimeSettings.AllowOverSelling == false)
            {
                ret = CClientContext.Current.LinkedPOS.CheckItemStock(_Item.ItemIdPK, (enItemType)_Item.ItemType.Value, 0, _TotalQtySold, itemStockDetailList);
            }

            // A non-Success code is sorted as follows. A returned stock-detail list shows the
            // stock error dialog and rejects the add. Codes 52, 66, 02 and 26 only warn, and the
            // add continues. Codes 50, 64, 13, 55, 08 and 09 reject with an error. Any unlisted
            // code rejects with its mapped message.
            if (ret != enReturnCode.Success)
            {
                if (itemStockDetailList?.Count > 0)
                {
                    using (ItemStockErrorDialog ownedDlg = new ItemStockErrorDialog())
                    {
                        ownedDlg.ItemStockDetailList = itemStockDetailList;
                        ownedDlg.ShowDialog(this.FindForm());
                    }
                    return false;
                }
                else if (ret == enReturnCode.Information_52_Item_Stock_Below_Reorder_Level)
                {
                    // For code 52 the warning shows the actual available stock when it can be
                    // read, and the mapped message otherwise.
                    decimal nItemStock = 0.0m;

                    if (CClientContext.Current.LinkedPOS.GetItemAvailableStock(_Item.ItemIdPK,
                        (enItemType)_Item.ItemType.Value,
                        ref nItemStock) == enReturnCode.Success)
                    {
                        Msg.Warn(String.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_LESS_THAN_REORDER_LEVEL", "Item Stock [{0}] is less than Re Order Level [{1}]."),
                            Math.Round(nItemStock, CLocale.DigitsAfterDecimalInQuantity),
                            Math.Round(_Item.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)));
                    }
                    else
                    {
                        Msg.Warn(CLocale.GetTextByName(
                            ret.ToString(),
                            MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret]));
                    }
                }
                else if (ret == enReturnCode.Information_50_No_Item_Stock_Available)
                {
                    Msg.Err(CLocale.GetTextByName(ret.ToString(), "In shop item stock not available."));

                    return false;
                }
                else if (ret == enReturnCode.Information_64_Product_Item_In_Shop_Stock_Lower_Than_Requested_Quantity)
                {
                    Msg.Err(CLocale.GetTextByName(ret.ToString(), "Item stock lower in shop."));
                    return false;
                }
                else if (ret == enReturnCode.Information_66_Product_Item_Stock_In_Shop_Below_Reorder_Level)
                {
                    // For code 66 the warning uses the in-shop stock figure when it can be read,
                    // and a fixed fallback text otherwise.
                    decimal nItemStock = 0.0m;

                    if (CClientContext.Current.LinkedPOS.GetItemStockInShop(_Item.ItemIdPK,
                        (enItemType)_Item.ItemType.Value,
                        ref nItemStock) == enReturnCode.Success)
                    {
                        Msg.Warn(String.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_IN_SHOP_LESS_THAN_REORDER_LEVEL", "Item Stock in shop [{0}] is less than Re Order Level [{1}]."),
                            Math.Round(nItemStock, CLocale.DigitsAfterDecimalInQuantity),
                            Math.Round(_Item.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)));
                    }
                    else
                    {
                        Msg.Warn(CLocale.GetTextByName(ret.ToString(), "Item Stock in shop is below reorder level."));
                    }
                }
                else if (ret == enReturnCode.Information_02_Product_Item_Stock_Below_Reorder_Level)
                {
                    Msg.Warn(CLocale.GetTextByName(ret.ToString(), "Product Item Stock is below reorder level."));
                }
                else if (ret == enReturnCode.Information_26_Product_Item_Less_Than_Demanded_Quantity)
                {
                    Msg.Warn(CLocale.GetTextByName(ret.ToString(), "Product item stock lower than demanded quantity."));
                }
                else if (ret == enReturnCode.Information_13_No_Product_Item_In_Stock)
                {
                    Msg.Err(CLocale.GetTextByName(ret.ToString(), "Product Item out of stock."));
                    return false;
                }
                else if (ret == enReturnCode.Information_55_No_Item_Stock_Available)
                {
                    Msg.Err(CLocale.GetTextByName(ret.ToString(), "Product Item out of stock in shop."));
                    return false;
                }
                else if (ret == enReturnCode.Information_08_Product_Item_In_Shop_Stock_Below_Reorder_Level)
                {
                    Msg.Err(CLocale.GetTextByName(ret.ToString(), "Product Item Stock in shop is below reorder level."));
                    return false;
                }
                else if (ret == enReturnCode.Information_09_Product_Item_In_Shop_Stock_Lower_Than_Requested_Quantity)
                {
                    Msg.Err(CLocale.GetTextByName(ret.ToString(), "Product Item stock lower in shop."));
                    return false;
                }
                else
                {
                    // The mapped message serves as fallback text, unless it is the generic
                    // "Unknown error occurred."; in that case the localized text is looked up by
                    // the code name alone.
                    string sErrorMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                    if (string.Compare(sErrorMessage, "Unknown error occurred.", true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString()));
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), sErrorMessage));
                    }
                    return false;
                }
            }

            // A new row is built when no matching row exists, merging is switched off, the item
            // came from a weighing-scale barcode, or a profit-margin rule applies. Otherwise the
            // matching row is reused, and its quantity cell is overwritten further down.
            if (dgvRowExisting == null ||
                CRuntimeSettings.MergeSameItemsInSaleOrder == false ||
                _WeighingScaleBarcodeDetails != null ||
                CClientContext.Current.LinkedPOS.IsProfitMarginRuleApplicable(_Item.ItemIdFK, this.SaleOrder) == true)
            {
                // A new line starts with every price field at the item's selling price, rounded to
                // the locale's amount decimals, the new quantity, and zero totals.
                // UpdateGridSaleOrderItem recomputes discounts, taxes and totals at the end. The
                // serial number is the current row count plus one.
                saleItemExisting = new VMSaleOrderItemSold
                {
                    Item = _Item,
                    ItemIdFK = _Item.ItemIdPK,
                    ItemCode = _Item.ItemCode,
                    ExternalItemCode = _Item.ExternalItemCode,
                    ItemName = _Item.ItemName,
                    SerialNumber = (GridSaleOrderItems.Rows.Count + 1),
                    ConfiguredPricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    EditedPricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    PriceDiscountAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    PriceTaxableAmount = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    PriceTaxAmount = Math.Round(0.00m, CLocale.DigitsAfterDecimalInAmount),
                    PriceNetPerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    QuantitySold = Math.Round(_NewQtySold, CLocale.DigitsAfterDecimalInQuantity),
                    ItemSubTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    ItemTotalDiscount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    ItemTaxableSubTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    ItemTotalTax = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    ItemTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount)
                };

                // The batch search takes the first batch that can hold the line's quantity. A
                // batch without a park record needs StockAvailable of at least the quantity. A
                // batch with one needs the park's stock minus its QuantitySold to cover it.
                // Example: batches of 2 and 10 with nothing parked and a quantity of 3 skip the
                // first batch and choose the second.
                if (CClientContext.Current.LinkedPOS.IsProfitMarginRuleApplicable(_Item.ItemIdFK, this.SaleOrder))
                {
                    VMItemStock itemStock = null;
                    VMItemStockTemp itemStockTemp = null;
                    List<VMItemStock> itemStocks = null;

                    CClientContext.Current.LinkedPOS.GetItemStockBatchesList(_Item.ItemIdFK,
                        null,
                        ref itemStocks);

                    if (itemStocks?.Count > 0)
                    {
                        for (int i = 0; i < itemStocks.Count; i++)
                        {
                            itemStock = itemStocks[i];
                            itemStockTemp = null;

                            // Reads the park record for this batch, if any; its QuantitySold grows
                            // as lines are assigned to the batch further down.
                            CClientContext.Current.LinkedPOS.GetItemStockPark(itemStock.ItemStockIdPK, ref itemStockTemp);

                            if (itemStockTemp == null)
                            {
                                //Case 0: items not sold yet, check if we can add in existing batch or not
                                if (saleItemExisting.QuantitySold <= itemStock.StockAvailable)
                                {
                                    break;
                                }
                                else
                                {
                                    // Every rejected batch clears itemStock. When the loop ends
                                    // without a break, itemStock is therefore null and no batch is
                                    // assigned.
                                    itemStock = null;
                                    continue;
                                }
                            }
                            else
                            {
                                // When the batch itself has no stock left, its park record is
                                // deleted through a VMItemStockTemp copied from the batch, and the
                                // search moves on.
                                if (itemStock.StockAvailable <= 0.0m)
                                {
                                    // Case 1: batch out of stock
                                    CClientContext.Current.LinkedPOS.SaveUpdateItemStockPark(CValueIjector.InjectFrom<VMItemStockTemp>(new VMItemStockTemp(), itemStock), enEntityState.Delete);

                                    itemStock = null;
                                    continue;
                                }
                                else
                                {
                                    if (itemStockTemp.StockAvailable != itemStocks[i].StockAvailable)
                                    {
                                        // Case 2: newer stock has been coming only       
                                        itemStockTemp.StockAvailable = itemStocks[i].StockAvailable;
                                    }

                                    if (saleItemExisting.QuantitySold <= (itemStockTemp.StockAvailable - itemStockTemp.QuantitySold))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        itemStock = null;
                                        continue;
                                    }
                                }
                            }
                        }

                        // On a match, profit-margin pricing is applied from that batch. A park
                        // record is created from the batch if none existed, the line quantity is
                        // added to its QuantitySold and saved, and the record is kept on the line
                        // as ItemStockTemp.
                        if (itemStock != null && saleItemExisting.QuantitySold <= itemStock.StockAvailable)
                        {
                            // once we got the best itemstock object based on our need apply profit margin rule here
                            CClientContext.Current.LinkedPOS.ApplyProfitMarginRules(saleItemExisting, m_SaleOrder, itemStock);

                            if (itemStockTemp == null)
                            {
                                itemStockTemp = CValueIjector.InjectFrom<VMItemStockTemp>(new VMItemStockTemp(), itemStock);
                            }
                            itemStockTemp.QuantitySold += saleItemExisting.QuantitySold;

                            saleItemExisting.ItemStockTemp = itemStockTemp;
                            CClientContext.Current.LinkedPOS.SaveUpdateItemStockPark(itemStockTemp, enEntityState.SaveUpdate);
                        }
                    }
                }
                else if (_WeighingScaleBarcodeDetails != null)
                {
                    // For a barcode line, the total price and the quantity come from the barcode,
                    // rounded with the weighing-specific decimal settings instead of the locale's.
                    saleItemExisting.WeighingScaleBarCode = _WeighingScaleBarcodeDetails.WeighingScaleBarCode;
                    saleItemExisting.ItemTotal = Math.Round(_WeighingScaleBarcodeDetails.Price, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice);
                    saleItemExisting.QuantitySold = Math.Round(_WeighingScaleBarcodeDetails.Quantity, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity);
                }

                // Cells are appended in CELL_INDEX order. The delete and info images use
                // transparent styles, so selection does not colour them, and price, quantity and
                // money cells are right-aligned.
                dgvRowExisting = new DataGridViewRow();
                DataGridViewImageCell dgvCellExtraButton = new DataGridViewImageCell();
                dgvCellExtraButton.Value = Properties.Resources.cancel_16x16;
                dgvCellExtraButton.Style.BackColor = Color.Transparent;
                dgvCellExtraButton.Style.ForeColor = Color.Transparent;
                dgvCellExtraButton.Style.SelectionBackColor = Color.Transparent;
                dgvCellExtraButton.Style.SelectionForeColor = Color.Transparent;
                dgvRowExisting.Cells.Add(dgvCellExtraButton);

                DataGridViewTextBoxCell dgvCellSerial = new DataGridViewTextBoxCell();
                dgvCellSerial.Value = saleItemExisting.SerialNumber;
                dgvRowExisting.Cells.Add(dgvCellSerial);

                DataGridViewTextBoxCell dgvCellItemCode = new DataGridViewTextBoxCell();
                dgvCellItemCode.Value = _Item.ItemCode;
                dgvRowExisting.Cells.Add(dgvCellItemCode);

                DataGridViewTextBoxCell dgvCellItemName = new DataGridViewTextBoxCell();
                dgvCellItemName.Value = _Item.ItemName;
                dgvRowExisting.Cells.Add(dgvCellItemName);

                DataGridViewImageCell dgvCellAdditionalInfo = new DataGridViewImageCell();
                dgvCellAdditionalInfo.Value = Properties.Resources.note_16x16;
                dgvCellAdditionalInfo.Style.BackColor = Color.Transparent;
                dgvCellAdditionalInfo.Style.ForeColor = Color.Transparent;
                dgvCellAdditionalInfo.Style.SelectionBackColor = Color.Transparent;
                dgvCellAdditionalInfo.Style.SelectionForeColor = Color.Transparent;
                dgvRowExisting.Cells.Add(dgvCellAdditionalInfo);

                DataGridViewTextBoxCell dgvCellPricePerUnit = new DataGridViewTextBoxCell();
                dgvCellPricePerUnit.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCellPricePerUnit.Value = saleItemExisting.EditedPricePerUnit;
                dgvRowExisting.Cells.Add(dgvCellPricePerUnit);

                DataGridViewTextBoxCell dgvCellQuantitySold = new DataGridViewTextBoxCell();
                dgvCellQuantitySold.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCellQuantitySold.Value = saleItemExisting.QuantitySold;
                dgvRowExisting.Cells.Add(dgvCellQuantitySold);

                DataGridViewTextBoxCell dgvCellDiscount = new DataGridViewTextBoxCell();
                dgvCellDiscount.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCellDiscount.Value = saleItemExisting.ItemTotalDiscount;
                dgvRowExisting.Cells.Add(dgvCellDiscount);

                DataGridViewTextBoxCell dgvCellItemTax = new DataGridViewTextBoxCell();
                dgvCellItemTax.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCellItemTax.Value = saleItemExisting.ItemTotalTax;
                dgvRowExisting.Cells.Add(dgvCellItemTax);

                DataGridViewTextBoxCell dgvCellItemTotal = new DataGridViewTextBoxCell();
                dgvCellItemTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvCellItemTotal.Value = Math.Round(saleItemExisting.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                dgvRowExisting.Cells.Add(dgvCellItemTotal);

                // The height is set after the row joins the grid, from the static ROW_HEIGHT
                // chosen by _ViewSize.
                GridSaleOrderItems.Rows.Add(dgvRowExisting);
                dgvRowExisting.Height = ROW_HEIGHT;
            }

            // The Tag is set on both new and reused rows, tying each grid row to the line that
            // CalculateTotal collects. The row's delete cell then becomes current.
            dgvRowExisting.Tag = saleItemExisting;
            GridSaleOrderItems.CurrentCell = dgvRowExisting.Cells[CELL_INDEX_IMGE];

            int currentRow = GridSaleOrderItems.RowCount;

            // With merging on and no barcode, the quantity cell receives the combined total; a
            // reused row at 3 with 2 added shows 5. A new row reaches this point only when no
            // earlier row matched, so its total is just the new quantity.
            if (_WeighingScaleBarcodeDetails == null && CRuntimeSettings.MergeSameItemsInSaleOrder)
            {
                dgvRowExisting.Cells[CELL_INDEX__QTY].Value = CFormatHelper.FormatNumber(_TotalQtySold, CLocale.DigitsAfterDecimalInQuantity);
            }

            // Reads the cells back into the line and recalculates it, which also refreshes the
            // order totals and clears payments.
            UpdateGridSaleOrderItem(dgvRowExisting);

            // True means the quantity was accepted; stock warnings may still have been shown on
            // the way.
            return true;
        }

        private void UpdateGridSaleOrderItem(DataGridViewRow dgvRow)
        {
            // Null rows, and rows without a sold item in their Tag, are ignored.
            if (dgvRow == null)
            {
                return;
            }

            VMSaleOrderItemSold saleItem = dgvRow.Tag as VMSaleOrderItemSold;
            if (saleItem == null)
            {
                return;
            }

            #region Powers OSK

            // The cells are the source for price and quantity, converted with a zero default. All
            // derived per-unit and total fields restart from the price or from zero, so the rule
            // calls below compute them afresh.
            saleItem.EditedPricePerUnit = dgvRow.Cells[CELL_INDEX_PRCE].Value.ToDecimal(0.00m).Value;
            saleItem.PricePerUnit = dgvRow.Cells[CELL_INDEX_PRCE].Value.ToDecimal(0.00m).Value;

            saleItem.QuantitySold = dgvRow.Cells[CELL_INDEX__QTY].Value.ToDecimal(0.0m).Value;
            saleItem.PriceDiscountAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            saleItem.PriceTaxableAmount = dgvRow.Cells[CELL_INDEX_PRCE].Value.ToDecimal(0.00m).Value;
            saleItem.PriceTaxAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            saleItem.PriceNetPerUnit = dgvRow.Cells[CELL_INDEX_PRCE].Value.ToDecimal(0.00m).Value;
            saleItem.ItemSubTotal = 0.0m;
            saleItem.ItemTotalDiscount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            saleItem.ItemTaxableSubTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            saleItem.ItemTotalTax = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            saleItem.ItemTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);

            // The discount rule list is cleared before the rules are reapplied, unless the line's
            // HasCustomizedDiscountRules flag is 1; in that case the rules already on the line are
            // kept across edits.
            if (saleItem.HasCustomizedDiscountRules != 1)
            {
                saleItem.AppliedDiscountRuleList.Clear();
            }

            // Discount rules run in a fixed order: item rules, then customer rules, then
            // customer-item rules, all against the current order. Taxes are applied only after all
            // discounts.
            CClientContext.Current.LinkedPOS.ApplySaleOrderItemDiscountRules(
                saleItem,
                this.SaleOrder);

            CClientContext.Current.LinkedPOS.ApplySaleOrderItemCustomerDiscountRules(
                saleItem,
                this.SaleOrder);

            CClientContext.Current.LinkedPOS.ApplySaleOrderItemCustomerItemDiscountRules(
                saleItem,
                this.SaleOrder);

            if (saleItem.HasCustomizedOrderTaxRules != 1)
            {
                saleItem.AppliedTaxRuleList.Clear();
            }

            // Bit 0 of PriceInclusiveTaxes selects tax-inclusive pricing. A value of 3 gives 3 & 1
            // = 1 and takes the inclusive path; a value of 2 gives 0 and applies ordinary tax
            // rules on top of the price.
            if ((saleItem.Item.PriceInclusiveTaxes & 0x01) == 0x01)
            {
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemPriceInclusiveTaxRules(
                    saleItem,
                    false,
                    true);
            }
            else
            {
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemTaxRules(
                    saleItem);
            }

            // Update Grid Display

            dgvRow.Tag = saleItem;
            // The discount, tax and total cells receive text rounded and formatted to the amount
            // decimals. The price and quantity cells keep whatever was written into them before
            // the call.
            dgvRow.Cells[CELL_INDEX_DISC].Value =
                CFormatHelper.FormatNumber(
                    Math.Round(
                        saleItem.ItemTotalDiscount,
                        CLocale.DigitsAfterDecimalInAmount),
                    CLocale.DigitsAfterDecimalInAmount);
            dgvRow.Cells[CELL_INDEX__TAX].Value =
                CFormatHelper.FormatNumber(
                    Math.Round(
                        saleItem.ItemTotalTax,
                        CLocale.DigitsAfterDecimalInAmount),
                    CLocale.DigitsAfterDecimalInAmount);
            dgvRow.Cells[CELL_INDEX_TOTL].Value =
                CFormatHelper.FormatNumber(
                    Math.Round(
                        saleItem.ItemTotal,
                        CLocale.DigitsAfterDecimalInAmount),
                    CLocale.DigitsAfterDecimalInAmount);

            // Order totals are recomputed before payments are cleared and payment listeners are
            // notified with the row count. IsDirty is set last, because CalculateTotal clears it.
            CalculateTotal();            
            #endregion

            SaleOrder.PaymentEntryCollection.Clear();
            SaleOrder.PaymentInfoList.Clear();
            _PaymentGridReset?.Invoke(GridSaleOrderItems.Rows.Count);
            SaleOrder.IsDirty = true;
        }
        /// <summary>
        /// Add Sale Order Item
        /// </summary>
        /// <param name="_Item"></param>
        /// <param name="_IsWeighingScaleItem"></param>
        /// <param name="_WeighingScaleItemQuantityOrPrice"></param>
        /// <param name="nNewQtySold"></param>
        private void AddItem_Obsolete(
            VMItem _Item,
            bool _IsWeighingScaleItem = false,
            decimal _WeighingScaleItemQuantityOrPrice = 0.0m,
            decimal nNewQtySold = -1)
        {
            // Appends a new row on every call and never merges. Quantity and stock checks run only
            // for weighing-scale items, counting all rows of the same item id toward the total
            // checked.
            enReturnCode ret = enReturnCode.Success;
            if (_Item == null)
            {
                return;
            }

            if (_IsWeighingScaleItem == true)
            {
                // For weighing-scale items the barcode value replaces any quantity given.
                nNewQtySold = _WeighingScaleItemQuantityOrPrice;
            }
            else if (nNewQtySold < 0.00M)
            {
                // A negative quantity means none was given. The item's default selling quantity is
                // then used when it is positive, and 1 otherwise.
                nNewQtySold = _Item.DefaultSellingQuantity > 0.00M ? _Item.DefaultSellingQuantity : 1.00M;
            }

            if (_IsWeighingScaleItem == true)
            {
                // The barcode value is a quantity, unless the setting says it is a total price; in
                // that case it is divided by the unit price. For example, 12.50 at 2.50 per unit
                // gives 5 at the locale's quantity decimals.
                decimal totalQtySold = _WeighingScaleItemQuantityOrPrice;

                if (CRuntimeSettings.WeighingScaleBarcodeContains == enWeighingScaleBarcodeContains.TotalPrice)
                {
                    totalQtySold = Math.Round(
                        _WeighingScaleItemQuantityOrPrice / _Item.SellingPricePerUnit,
                        CLocale.DigitsAfterDecimalInQuantity
                        );
                }

                foreach (DataGridViewRow existingRow in GridSaleOrderItems.Rows)
                {
                    VMSaleOrderItemSold rowOrderItem = existingRow.Tag as VMSaleOrderItemSold;
                    if (rowOrderItem != null &&
                        string.Compare(_Item.ItemIdPK, rowOrderItem.ItemIdFK, true) == 0)
                    {
                        totalQtySold += rowOrderItem.QuantitySold;
                    }
                }

                List<VMItemStockDetail> itemStockDetailList = new List<VMItemStockDetail>();
                if (CRuntimeSettings.AllowOverSelling == false)
                {
                    ret = CClientContext.Current.LinkedPOS.CheckItemStock(_Item.ItemIdPK, (enItemType)_Item.ItemType.Value, 0, totalQtySold, itemStockDetailList);
                }
                if (ret != enReturnCode.Success)
                {
                    if (itemStockDetailList?.Count > 0)
                    {
                        using (ItemStockErrorDialog ownedDlg = new ItemStockErrorDialog())
                        {
                            ownedDlg.ItemStockDetailList = itemStockDetailList;
                            ownedDlg.ShowDialog(this.FindForm());
                        }
                        return;
                    }
                    else if (ret == enReturnCode.Information_52_Item_Stock_Below_Reorder_Level)
                    {
                        decimal nItemStock = 0.0m;

                        if (CClientContext.Current.LinkedPOS.GetItemAvailableStock(_Item.ItemIdPK,
                            (enItemType)_Item.ItemType.Value,
                            ref nItemStock) == enReturnCode.Success)
                        {
                            Msg.Warn(String.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_LESS_THAN_REORDER_LEVEL", "Item Stock [{0}] is less than Re Order Level [{1}]."),
                                Math.Round(nItemStock, CLocale.DigitsAfterDecimalInQuantity),
                                Math.Round(_Item.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)));
                        }
                        else
                        {
                            Msg.Warn(CLocale.GetTextByName(
                                ret.ToString(),
                                MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret]));
                        }
                    }
                    else if (ret == enReturnCode.Information_48_No_Stock_Available)
                    {
                        // For code 48 this path reports "Item quantity [x] is more than available
                        // quantity [y]" and stops when stock can be read. If stock cannot be read,
                        // it only warns and goes on.
                        decimal nItemStock = 0.0m;

                        if (CClientContext.Current.LinkedPOS.GetItemAvailableStock(_Item.ItemIdPK,
                            (enItemType)_Item.ItemType.Value,
                            ref nItemStock) == enReturnCode.Success)
                        {
                            Msg.Warn(String.Format(CLocale.GetTextByName("ERR_ITEM_QUANTITY_MORE_THAN_STOCK", "Item quantity [{0}] is more than available quantity [{1}]."),
                                Math.Round(totalQtySold, CLocale.DigitsAfterDecimalInQuantity),
                                Math.Round(nItemStock, CLocale.DigitsAfterDecimalInQuantity)));
                            return;
                        }
                        else
                        {
                            Msg.Warn(CLocale.GetTextByName(
                                ret.ToString(),
                                MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret]));
                        }
                    }
                    else if (ret == enReturnCode.Information_50_No_Item_Stock_Available)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), "In shop item stock not available."));

                        return;
                    }
                    else if (ret == enReturnCode.Information_64_Product_Item_In_Shop_Stock_Lower_Than_Requested_Quantity)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), "Item stock lower in shop."));
                        return;
                    }
                    else if (ret == enReturnCode.Information_66_Product_Item_Stock_In_Shop_Below_Reorder_Level)
                    {
                        decimal nItemStock = 0.0m;

                        if (CClientContext.Current.LinkedPOS.GetItemStockInShop(_Item.ItemIdPK,
                            (enItemType)_Item.ItemType.Value,
                            ref nItemStock) == enReturnCode.Success)
                        {
                            Msg.Warn(String.Format(CLocale.GetTextByName("WARN_ITEM_STOCK_IN_SHOP_LESS_THAN_REORDER_LEVEL", "Item Stock in shop [{0}] is less than Re Order Level [{1}]."),
                                Math.Round(nItemStock, CLocale.DigitsAfterDecimalInQuantity),
                                Math.Round(_Item.ReOrderLevel, CLocale.DigitsAfterDecimalInQuantity)));
                        }
                        else
                        {
                            Msg.Warn(CLocale.GetTextByName(ret.ToString(), "Item Stock in shop is below reorder level."));
                        }
                    }
                    else if (ret == enReturnCode.Information_02_Product_Item_Stock_Below_Reorder_Level)
                    {
                        Msg.Warn(CLocale.GetTextByName(ret.ToString(), "Product Item Stock is below reorder level."));
                    }
                    else if (ret == enReturnCode.Information_26_Product_Item_Less_Than_Demanded_Quantity)
                    {
                        Msg.Warn(CLocale.GetTextByName(ret.ToString(), "Product item stock lower than demanded quantity."));
                    }
                    else if (ret == enReturnCode.Information_13_No_Product_Item_In_Stock)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), "Product Item out of stock."));
                        return;
                    }
                    else if (ret == enReturnCode.Information_55_No_Item_Stock_Available)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), "Product Item out of stock in shop."));
                        return;
                    }
                    else if (ret == enReturnCode.Information_08_Product_Item_In_Shop_Stock_Below_Reorder_Level)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), "Product Item Stock in shop is below reorder level."));
                        return;
                    }
                    else if (ret == enReturnCode.Information_09_Product_Item_In_Shop_Stock_Lower_Than_Requested_Quantity)
                    {
                        Msg.Err(CLocale.GetTextByName(ret.ToString(), "Product Item stock lower in shop."));
                        return;
                    }
                    else
                    {
                        string sErrorMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, ret];
                        if (string.Compare(sErrorMessage, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString()));
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(ret.ToString(), sErrorMessage));
                        }
                        return;
                    }
                }
            }

            #region Grid Operation

            // The line's quantity is the weighing value, rounded to the weighing quantity
            // decimals.
            VMSaleOrderItemSold saleOrderItem = new VMSaleOrderItemSold
            {
                Item = _Item,
                ItemIdFK = _Item.ItemIdPK,
                ItemCode = _Item.ItemCode,
                ExternalItemCode = _Item.ExternalItemCode,
                ItemName = _Item.ItemName,
                SerialNumber = (GridSaleOrderItems.Rows.Count + 1),
                ConfiguredPricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                EditedPricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                PriceDiscountAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount),
                PriceTaxableAmount = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                PriceTaxAmount = Math.Round(0.00M, CLocale.DigitsAfterDecimalInAmount),
                PriceNetPerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                QuantitySold = Math.Round(_WeighingScaleItemQuantityOrPrice,
                    CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity
                    ),
                ItemSubTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount),
                ItemTotalDiscount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount),
                ItemTaxableSubTotal = Math.Round(0.00M, CLocale.DigitsAfterDecimalInAmount),
                ItemTotalTax = Math.Round(0.00M, CLocale.DigitsAfterDecimalInAmount),
                ItemTotal = Math.Round(0.00M, CLocale.DigitsAfterDecimalInAmount)
            };

            // When barcodes carry a total price, that price becomes the line total and the
            // quantity is derived from it, for example 12.50 / 2.50 = 5.
            if (CRuntimeSettings.WeighingScaleBarcodeContains == enWeighingScaleBarcodeContains.TotalPrice)
            {
                saleOrderItem.ItemTotal = Math.Round(
                    _WeighingScaleItemQuantityOrPrice,
                    CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice
                    );

                saleOrderItem.QuantitySold = Math.Round(
                    _WeighingScaleItemQuantityOrPrice / _Item.SellingPricePerUnit,
                    CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity
                    );
            }

            if (saleOrderItem.HasCustomizedDiscountRules != 1)
            {
                saleOrderItem.AppliedDiscountRuleList.Clear();
            }

            CClientContext.Current.LinkedPOS.ApplySaleOrderItemDiscountRules(
                saleOrderItem,
                this.SaleOrder);

            CClientContext.Current.LinkedPOS.ApplySaleOrderItemCustomerDiscountRules(
                saleOrderItem,
                this.SaleOrder);

            CClientContext.Current.LinkedPOS.ApplySaleOrderItemCustomerItemDiscountRules(
                saleOrderItem,
                this.SaleOrder);

            if (saleOrderItem.HasCustomizedOrderTaxRules != 1)
            {
                saleOrderItem.AppliedTaxRuleList.Clear();
            }

            // The weighing flag is passed through to the tax-inclusive rules here; the other add
            // paths pass false.
            if ((_Item.PriceInclusiveTaxes & 0x01) == 0x01)
            {
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemPriceInclusiveTaxRules(
                    saleOrderItem,
                    _IsWeighingScaleItem,
                    true);
            }
            else
            {
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemTaxRules(
                    saleOrderItem);
            }


            // Add to grid 
            DataGridViewRow dgvRow = new DataGridViewRow();
            DataGridViewImageCell dgvCellExtraButton = new DataGridViewImageCell();
            dgvCellExtraButton.Value = Properties.Resources.cancel_16x16;
            dgvCellExtraButton.Style.BackColor = Color.Transparent;
            dgvCellExtraButton.Style.ForeColor = Color.Transparent;
            dgvCellExtraButton.Style.SelectionBackColor = Color.Transparent;
            dgvCellExtraButton.Style.SelectionForeColor = Color.Transparent;
            dgvRow.Cells.Add(dgvCellExtraButton);

            DataGridViewTextBoxCell dgvCellSerial = new DataGridViewTextBoxCell();
            dgvCellSerial.Value = saleOrderItem.SerialNumber;
            dgvRow.Cells.Add(dgvCellSerial);

            DataGridViewTextBoxCell dgvCellItemCode = new DataGridViewTextBoxCell();
            dgvCellItemCode.Value = _Item.ItemCode;
            dgvRow.Cells.Add(dgvCellItemCode);

            DataGridViewTextBoxCell dgvCellItemName = new DataGridViewTextBoxCell();
            dgvCellItemName.Value = _Item.ItemName;
            dgvRow.Cells.Add(dgvCellItemName);

            DataGridViewImageCell dgvCellAdditionalInfo = new DataGridViewImageCell();
            dgvCellAdditionalInfo.Value = Properties.Resources.note_16x16;
            dgvCellAdditionalInfo.Style.BackColor = Color.Transparent;
            dgvCellAdditionalInfo.Style.ForeColor = Color.Transparent;
            dgvCellAdditionalInfo.Style.SelectionBackColor = Color.Transparent;
            dgvCellAdditionalInfo.Style.SelectionForeColor = Color.Transparent;
            dgvRow.Cells.Add(dgvCellAdditionalInfo);

            DataGridViewTextBoxCell dgvCellPricePerUnit = new DataGridViewTextBoxCell();
            dgvCellPricePerUnit.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellPricePerUnit.Value = saleOrderItem.EditedPricePerUnit;
            dgvRow.Cells.Add(dgvCellPricePerUnit);

            DataGridViewTextBoxCell dgvCellQuantitySold = new DataGridViewTextBoxCell();
            dgvCellQuantitySold.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellQuantitySold.Value = saleOrderItem.QuantitySold;
            dgvRow.Cells.Add(dgvCellQuantitySold);

            DataGridViewTextBoxCell dgvCellDiscount = new DataGridViewTextBoxCell();
            dgvCellDiscount.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellDiscount.Value = saleOrderItem.ItemTotalDiscount;
            dgvRow.Cells.Add(dgvCellDiscount);

            DataGridViewTextBoxCell dgvCellItemTax = new DataGridViewTextBoxCell();
            dgvCellItemTax.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellItemTax.Value = saleOrderItem.ItemTotalTax;
            dgvRow.Cells.Add(dgvCellItemTax);

            DataGridViewTextBoxCell dgvCellItemTotal = new DataGridViewTextBoxCell();
            dgvCellItemTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellItemTotal.Value = Math.Round(saleOrderItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
            dgvRow.Cells.Add(dgvCellItemTotal);

            // The Tag is set before the row is added, so RowsAdded handlers already see the line
            // on the row.
            dgvRow.Tag = saleOrderItem;
            GridSaleOrderItems.Rows.Add(dgvRow);
            dgvRow.Height = ROW_HEIGHT;

            #region Weighing scale Update
            // Payments are cleared and listeners notified before the totals are recomputed for the
            // new line.
            SaleOrder.PaymentEntryCollection.Clear();
            SaleOrder.PaymentInfoList.Clear();
            _PaymentGridReset?.Invoke(SaleOrder.SoldItems.Count);
            CalculateTotal();
            #endregion
            GridSaleOrderItems.CurrentCell = dgvRow.Cells[CELL_INDEX_IMGE];

            int currentRow = GridSaleOrderItems.RowCount;
            #endregion

            // Set after CalculateTotal, which clears the flag.
            SaleOrder.IsDirty = true;
        }
        /// <summary>
        /// Adds a line that already exists as a VMSaleOrderItemSold, keeping its quantity, serial
        /// number and edited price. No stock or quantity limits are checked on this path.
        /// </summary>
        public void AddItem(VMSaleOrderItemSold soldItem, VMItem _Item)
        {
            #region Grid Operation
            // A null line adds nothing.
            if (soldItem == null)
            {
                return;
            }

            // Prices restart from EditedPricePerUnit rounded to the amount decimals, and totals
            // restart from zero. The rules then run in the same order as in
            // UpdateGridSaleOrderItem. The tax mode is read from soldItem.Item, so the line must
            // carry its item, while the code and name shown come from _Item.
            soldItem.PricePerUnit = Math.Round(soldItem.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            soldItem.PriceDiscountAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);
            soldItem.PriceTaxableAmount = Math.Round(soldItem.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            soldItem.PriceTaxAmount = Math.Round(0.00M, CLocale.DigitsAfterDecimalInAmount);
            soldItem.PriceNetPerUnit = Math.Round(soldItem.EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            soldItem.ItemSubTotal = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);
            soldItem.ItemTotalDiscount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);
            soldItem.ItemTaxableSubTotal = Math.Round(0.00M, CLocale.DigitsAfterDecimalInAmount);
            soldItem.ItemTotalTax = Math.Round(0.00M, CLocale.DigitsAfterDecimalInAmount);
            soldItem.ItemTotal = Math.Round(0.00M, CLocale.DigitsAfterDecimalInAmount);
            if (soldItem.HasCustomizedDiscountRules != 1)
            {
                soldItem.AppliedDiscountRuleList.Clear();
            }

            CClientContext.Current.LinkedPOS.ApplySaleOrderItemDiscountRules(
                soldItem,
                this.SaleOrder);

            CClientContext.Current.LinkedPOS.ApplySaleOrderItemCustomerDiscountRules(
                soldItem,
                this.SaleOrder);

            CClientContext.Current.LinkedPOS.ApplySaleOrderItemCustomerItemDiscountRules(
                soldItem,
                this.SaleOrder);

            if (soldItem.HasCustomizedOrderTaxRules != 1)
            {
                soldItem.AppliedTaxRuleList.Clear();
            }

            if ((soldItem.Item.PriceInclusiveTaxes & 0x01) == 0x01)
            {
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemPriceInclusiveTaxRules(
                    soldItem,
                    false,
                    true);
            }
            else
            {
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemTaxRules(
                    soldItem);
            }


            // Add to grid 
            DataGridViewRow dgvRow = new DataGridViewRow();
            DataGridViewImageCell dgvCellExtraButton = new DataGridViewImageCell();
            dgvCellExtraButton.Value = Properties.Resources.cancel_16x16;
            dgvCellExtraButton.Style.BackColor = Color.Transparent;
            dgvCellExtraButton.Style.ForeColor = Color.Transparent;
            dgvCellExtraButton.Style.SelectionBackColor = Color.Transparent;
            dgvCellExtraButton.Style.SelectionForeColor = Color.Transparent;
            dgvRow.Cells.Add(dgvCellExtraButton);

            DataGridViewTextBoxCell dgvCellSerial = new DataGridViewTextBoxCell();
            dgvCellSerial.Value = soldItem.SerialNumber;
            dgvRow.Cells.Add(dgvCellSerial);

            DataGridViewTextBoxCell dgvCellItemCode = new DataGridViewTextBoxCell();
            dgvCellItemCode.Value = _Item.ItemCode;
            dgvRow.Cells.Add(dgvCellItemCode);

            DataGridViewTextBoxCell dgvCellItemName = new DataGridViewTextBoxCell();
            dgvCellItemName.Value = _Item.ItemName;
            dgvRow.Cells.Add(dgvCellItemName);

            DataGridViewImageCell dgvCellAdditionalInfo = new DataGridViewImageCell();
            dgvCellAdditionalInfo.Value = Properties.Resources.note_16x16;
            dgvCellAdditionalInfo.Style.BackColor = Color.Transparent;
            dgvCellAdditionalInfo.Style.ForeColor = Color.Transparent;
            dgvCellAdditionalInfo.Style.SelectionBackColor = Color.Transparent;
            dgvCellAdditionalInfo.Style.SelectionForeColor = Color.Transparent;
            dgvRow.Cells.Add(dgvCellAdditionalInfo);

            DataGridViewTextBoxCell dgvCellPricePerUnit = new DataGridViewTextBoxCell();
            dgvCellPricePerUnit.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellPricePerUnit.Value = soldItem.EditedPricePerUnit;
            dgvRow.Cells.Add(dgvCellPricePerUnit);

            DataGridViewTextBoxCell dgvCellQuantitySold = new DataGridViewTextBoxCell();
            dgvCellQuantitySold.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellQuantitySold.Value = soldItem.QuantitySold;
            dgvRow.Cells.Add(dgvCellQuantitySold);

            DataGridViewTextBoxCell dgvCellDiscount = new DataGridViewTextBoxCell();
            dgvCellDiscount.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellDiscount.Value = soldItem.ItemTotalDiscount;
            dgvRow.Cells.Add(dgvCellDiscount);

            DataGridViewTextBoxCell dgvCellItemTax = new DataGridViewTextBoxCell();
            dgvCellItemTax.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellItemTax.Value = soldItem.ItemTotalTax;
            dgvRow.Cells.Add(dgvCellItemTax);

            DataGridViewTextBoxCell dgvCellItemTotal = new DataGridViewTextBoxCell();
            dgvCellItemTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCellItemTotal.Value = Math.Round(soldItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
            dgvRow.Cells.Add(dgvCellItemTotal);

            // The Tag is set before the row is added, and the row height is not set on this path.
            dgvRow.Tag = soldItem;
            GridSaleOrderItems.Rows.Add(dgvRow);
            SaleOrder.PaymentEntryCollection.Clear();
            SaleOrder.PaymentInfoList.Clear();
            _PaymentGridReset?.Invoke(SaleOrder.SoldItems.Count);
            // Totals are recomputed after the row is in the grid, so the new line is collected.
            // IsDirty keeps the false value that CalculateTotal leaves.
            CalculateTotal();
            GridSaleOrderItems.CurrentCell = dgvRow.Cells[CELL_INDEX_IMGE];

            int currentRow = GridSaleOrderItems.RowCount;
            #endregion
        }
        /// <summary>
        /// Load the items of a sale order into the grid for exchange
        /// </summary>
        /// <param name="_SaleOrder"></param>
        public void ExchangeSale(VMSaleOrderEx _SaleOrder)
        {
            // A null order, or one without sold items, changes nothing: the current grid and order
            // stay as they are.
            if (_SaleOrder?.SoldItems?.Count > 0)
            {
                // Reset clears the rows and raises the reset and zero-total events. Only then does
                // the given order replace the fresh one, so the control works on the caller's
                // object from here on.
                Reset();
                m_SaleOrder = _SaleOrder;
                foreach (VMSaleOrderItemSold soldItem in _SaleOrder.SoldItems)
                {
                    // Rows show the stored figures, formatted to the locale's decimals. No rule is
                    // reapplied, so each line keeps the discounts and taxes it was saved with
                    // until an edit recalculates it.
                    DataGridViewRow dgvRow = new DataGridViewRow();
                    DataGridViewImageCell dgvCellExtraButton = new DataGridViewImageCell();
                    dgvCellExtraButton.Value = Properties.Resources.cancel_16x16;
                    dgvCellExtraButton.Style.BackColor = Color.Transparent;
                    dgvCellExtraButton.Style.ForeColor = Color.Transparent;
                    dgvCellExtraButton.Style.SelectionBackColor = Color.Transparent;
                    dgvCellExtraButton.Style.SelectionForeColor = Color.Transparent;
                    dgvRow.Cells.Add(dgvCellExtraButton);

                    DataGridViewTextBoxCell dgvCellSerial = new DataGridViewTextBoxCell();
                    dgvCellSerial.Value = soldItem.SerialNumber;
                    dgvRow.Cells.Add(dgvCellSerial);

                    DataGridViewTextBoxCell dgvCellItemCode = new DataGridViewTextBoxCell();
                    dgvCellItemCode.Value = soldItem.ItemCode;
                    dgvRow.Cells.Add(dgvCellItemCode);

                    DataGridViewTextBoxCell dgvCellItemName = new DataGridViewTextBoxCell();
                    dgvCellItemName.Value = soldItem.ItemName;
                    dgvRow.Cells.Add(dgvCellItemName);

                    DataGridViewImageCell dgvCellAdditionalInfo = new DataGridViewImageCell();
                    dgvCellAdditionalInfo.Value = Properties.Resources.note_16x16;
                    dgvCellAdditionalInfo.Style.BackColor = Color.Transparent;
                    dgvCellAdditionalInfo.Style.ForeColor = Color.Transparent;
                    dgvCellAdditionalInfo.Style.SelectionBackColor = Color.Transparent;
                    dgvCellAdditionalInfo.Style.SelectionForeColor = Color.Transparent;
                    dgvRow.Cells.Add(dgvCellAdditionalInfo);

                    DataGridViewTextBoxCell dgvCellPricePerUnit = new DataGridViewTextBoxCell();
                    dgvCellPricePerUnit.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvCellPricePerUnit.Value = CFormatHelper.FormatNumber(Math.Round(soldItem.PricePerUnit, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                    dgvRow.Cells.Add(dgvCellPricePerUnit);

                    DataGridViewTextBoxCell dgvCellQuantitySold = new DataGridViewTextBoxCell();
                    dgvCellQuantitySold.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvCellQuantitySold.Value = CFormatHelper.FormatNumber(Math.Round(soldItem.QuantitySold, CLocale.DigitsAfterDecimalInQuantity), CLocale.DigitsAfterDecimalInQuantity);
                    dgvRow.Cells.Add(dgvCellQuantitySold);

                    DataGridViewTextBoxCell dgvCellDiscount = new DataGridViewTextBoxCell();
                    dgvCellDiscount.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvCellDiscount.Value = CFormatHelper.FormatNumber(Math.Round(soldItem.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                    dgvRow.Cells.Add(dgvCellDiscount);

                    DataGridViewTextBoxCell dgvCellItemTax = new DataGridViewTextBoxCell();
                    dgvCellItemTax.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvCellItemTax.Value = CFormatHelper.FormatNumber(Math.Round(soldItem.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                    dgvRow.Cells.Add(dgvCellItemTax);

                    DataGridViewTextBoxCell dgvCellItemTotal = new DataGridViewTextBoxCell();
                    dgvCellItemTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvCellItemTotal.Value = CFormatHelper.FormatNumber(Math.Round(soldItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                    dgvRow.Cells.Add(dgvCellItemTotal);

                    dgvRow.Tag = soldItem;
                    GridSaleOrderItems.Rows.Add(dgvRow);
                }

                // CalculateTotal rebuilds SoldItems from these rows and finalizes the order.
                // Because the rows are tagged with the same line objects, the list ends up with
                // the same lines in the same order.
                CalculateTotal();
            }
        }

        /// <summary>
        /// Reset the sale order grid
        /// </summary>
        public void Reset()
        {
            // The rows are cleared first, so any later recalculation starts from an empty grid.
            GridSaleOrderItems.Rows.Clear();

            // The old order is passed to CDisposable.DisposeSafely before a new order replaces it.
            CDisposable.DisposeSafely(m_SaleOrder);
            m_SaleOrder = new VMSaleOrderEx();
            CDisposable.DisposeSafely(m_SaleOrder);

            // The field is assigned directly, bypassing the Customer setter, so no recalculation
            // runs here.
            m_Customer = new VMAccounts();


            // The reset event comes first. Then each total is reported as zero in the order
            // subtotal, tax, discount, grand total, which differs from the order CalculateTotal
            // uses.
            if (_OnSaleOrderReset != null)
            {
                _OnSaleOrderReset();
            }

            if (_OnSubTotalChanged != null)
            {
                _OnSubTotalChanged(0.0m);
            }
            if (_OnTaxAmountChanged != null)
            {
                _OnTaxAmountChanged(0.0m);
            }
            if (_OnDiscountAmountChanged != null)
            {
                _OnDiscountAmountChanged(0.0m);
            }
            if (_OnGrandTotalChanged !=null)
            {
                _OnGrandTotalChanged(0.0m);
            }
        }

        /// <summary>
        /// GetControlSettings
        /// </summary>
        /// <returns></returns>
        public SaleOrderGridSettings GetControlSettings()
        {
            // Captures every column's width in column order, the same layout the closing handler
            // saves.
            SaleOrderGridSettings gridSettings = new SaleOrderGridSettings();
            for (int colIndex = 0; colIndex < GridSaleOrderItems.Columns.Count; colIndex++)
            {
                gridSettings.ColumnWidth.Add(GridSaleOrderItems.Columns[colIndex].Width);
            }

            return gridSettings;
        }

        /// <summary>
        /// SetControlSettings
        /// </summary>
        /// <param name="_Settings"></param>
        public void SetControlSettings(SaleOrderGridSettings _Settings)
        {
            // Null settings or a null width list change nothing. Otherwise widths are applied by
            // index, entries beyond the last column are ignored, and the info column is then
            // pinned back to 18 pixels.
            if (_Settings != null && _Settings.ColumnWidth != null)
            {
                for (int colIndex = 0; colIndex < _Settings.ColumnWidth.Count; colIndex++)
                {
                    if (colIndex < GridSaleOrderItems.Columns.Count)
                    {
                        GridSaleOrderItems.Columns[colIndex].Width = _Settings.ColumnWidth[colIndex];
                    }
                }

                if (GridSaleOrderItems.Columns[CELL_INDEX_INFO].Width != 18)
                {
                    GridSaleOrderItems.Columns[CELL_INDEX_INFO].Width = 18;
                }
            }
        }

        /// <summary>
        /// Apply Discount Coupon
        /// </summary>
        /// <param name="_DiscountCoupon"></param>
        public void ApplyDiscountCoupon(VMDiscountCouponApplied _DiscountCoupon)
        {
            // A null coupon, or the lack of an order, changes nothing.
            if (_DiscountCoupon == null)
            {
                return;
            }

            if (m_SaleOrder == null)
            {
                return;
            }

            // Coupon codes are compared case-insensitively, so "SAVE10" and "save10" count as the
            // same coupon; a repeat shows an error and is not added.
            if (m_SaleOrder.AppliedDiscountCouponsList.Exists(
                (discCpn) => string.Compare(discCpn.DiscountCouponCode, _DiscountCoupon.DiscountCouponCode, true) == 0
                ))
            {
                Msg.Err(CLocale.GetTextByName("ERR_DISCOUNT_COUPON_ALREADY_APPLIED", "Discount Coupon has already been applied."));
                return;
            }

            // The earned list is created when missing and then emptied before recalculation.
            // Whatever CalculateTotal leaves in it is compared with DiscountCouponCount to decide
            // on the alert.
            if (m_SaleOrder.EarnedDiscountCouponsList == null)
            {
                m_SaleOrder.EarnedDiscountCouponsList = new List<VMDiscountCouponsIssuedEarned>();
            }

            m_SaleOrder.EarnedDiscountCouponsList.Clear();
                // Once any coupon is applied, CalculateTotal no longer calls
                // ApplySaleOrderDiscountCouponRules for this order.
                m_SaleOrder.AppliedDiscountCouponsList.Add(_DiscountCoupon);

            CalculateTotal();
            // Marked dirty after CalculateTotal, which clears the flag.
            SaleOrder.IsDirty = true;
        }
    }
}

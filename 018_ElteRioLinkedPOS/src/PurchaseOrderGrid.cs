/*
 * Runs an editable purchase-order line grid. AddItem turns an item into an order line, priced from
 * the item's last stock cost or from prices passed in, and adds a grid row whose Tag holds that
 * line. Edits to unit price, unit tax, quantity, the tax-inclusive box and the expiry date are
 * written back into that line. ProcessPurchaseOrderItem then recomputes the line's amounts:
 * through the shared tax rules when purchase tax definitions are cached, otherwise by plain
 * arithmetic. CalculateTotal rebuilds the order's totals and item list from the rows and reports
 * them through the total events. Column widths are read from the host at load and handed back to
 * it when the parent form closes.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class PurchaseOrderGrid : UserControl
    {
        private readonly object SyncLocker = new object();
        /// <summary>
        /// One date picker serves every row. It stays hidden until an expiry cell is clicked, then
        /// it is moved over that cell, and it is hidden again on close-up or when the grid loses
        /// focus.
        /// </summary>
        private DateTimePicker m_DateTimePicker = new DateTimePicker();

        

        #region Cell Indices

        /// <summary>
        /// These indices must match the column order in the designer's AddRange call and the order
        /// in which AddItem appends cells to a new row. Every handler and cell write in this class
        /// addresses cells by these numbers, so reordering columns means updating both places.
        /// </summary>
        public const int CELL_INDEX_IMGE = 0;
        public const int CELL_INDEX_SERL = 1;
        public const int CELL_INDEX_CODE = 2;
        public const int CELL_INDEX_NAME = 3;
        public const int CELL_INDEX_UNIT_PRICE = 4;
        public const int CELL_INDEX_TAX_INCL = 5;
        public const int CELL_INDEX_UNIT_TAX = 6;
        public const int CELL_INDEX_UNIT_NET_PRICE = 7;
        public const int CELL_INDEX_DEMANDED_QTY = 8;
        public const int CELL_INDEX_ITEM_SUB_TOTAL = 9;
        public const int CELL_INDEX_ITEM_TAX = 10;
        public const int CELL_INDEX_ITEM_TOTAL = 11;
        public const int CELL_INDEX_ITEM_EXPIRY = 12;



        #endregion

        #region Dynamic Styles

        /// <summary>
        /// Built by the _ViewSize setter; until that setter runs these fields hold no style
        /// objects.
        /// </summary>
        private DataGridViewCellStyle ColumnHeadersDefaultCellStyle;
        private DataGridViewCellStyle RowDefaultCellStyle;
        private DataGridViewCellStyle AltRowDefaultCellStyle;

        #endregion

        #region Other Declarations

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enSize m_ViewSize = enSize.Medium;

        /// <summary>
        /// Read only at Load, to set Action on a purchase order the control creates itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;
        /// <summary>
        /// Hooks for the host form. The settings pair loads and saves column widths; the remaining
        /// events report line-count changes, recalculated totals and a reset.
        /// </summary>
        public event OpenPurchaseOrderControlSettings _OnOpenPurchaseOrderControlSettings;
        public event SavePurchaseOrderControlSettings _OnSavePurchaseOrderControlSettings;
        public event PurchaseOrderItemAdded _OnPurchaseOrderItemAdded;
        public event PurchaseOrderItemRemoved _OnPurchaseOrderItemRemoved;
        public event SubTotalChanged _OnSubTotalChanged;
        public event TaxAmountChanged _OnTaxAmountChanged;
        public event DiscountAmountChanged _OnDiscountAmountChanged;
        public event GrandTotalChanged _OnGrandTotalChanged;
        public event PurchaseOrderReset _OnPurchaseOrderReset;



        #endregion

        #region Public Properties

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        public enSize _ViewSize 
        { 
            get 
            { 
                return m_ViewSize; 
            } 
            // Each assignment replaces all three styles and, once the grid exists, applies them
            // along with a matching grid font.
            set 
            { 
                m_ViewSize = value;
                #region defaut cell styles

                ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle();
                ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                // Convert.ToSingle on the enum yields its underlying numeric value, so the font
                // size in points is the number behind the chosen enSize member.
                ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", Convert.ToSingle(m_ViewSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
                ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
                ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                RowDefaultCellStyle = new DataGridViewCellStyle();
                RowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                RowDefaultCellStyle.BackColor = System.Drawing.Color.White;
                RowDefaultCellStyle.Font = new System.Drawing.Font("Arial", Convert.ToSingle(m_ViewSize), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                RowDefaultCellStyle.ForeColor = SystemColors.WindowText;
                RowDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                RowDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
                RowDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                AltRowDefaultCellStyle = new DataGridViewCellStyle();
                AltRowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                AltRowDefaultCellStyle.BackColor = System.Drawing.Color.Azure;
                AltRowDefaultCellStyle.Font = new System.Drawing.Font("Arial", Convert.ToSingle(m_ViewSize), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                AltRowDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                AltRowDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                AltRowDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                AltRowDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

                // The null check guards against the grid not having been created yet.
                if (DGVItems != null)
                {
                    DGVItems.Font = new System.Drawing.Font("Arial", Convert.ToSingle(m_ViewSize), FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    DGVItems.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
                    DGVItems.DefaultCellStyle = RowDefaultCellStyle;
                    DGVItems.AlternatingRowsDefaultCellStyle = AltRowDefaultCellStyle;
                }

                #endregion
            } 
        }

        public enObjectMode ObjectMode
        {
            get { return m_ObjectMode; }
            set 
            { 
                m_ObjectMode = value; 
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DefaultValue(null)]
        public VMAccounts Supplier
        {
            get { return m_Supplier; }
            // Changing the supplier recalculates totals. CalculateTotal dereferences
            // m_PurchaseOrder, so an order must already exist, either assigned or created at Load,
            // before this setter runs.
            set
            {
                m_Supplier = value;
                CalculateTotal();
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMAccounts m_Supplier;

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DefaultValue(null)]
        public VMPurchaseOrders PurchaseOrder
        {
            get { return m_PurchaseOrder; }
            // Assigning an order rebuilds the grid from its OrderItems via
            // LoadExistingPurchaseOrder. Rows already in the grid are not cleared here.
            set
            {
                m_PurchaseOrder = value;
                LoadExistingPurchaseOrder();
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMPurchaseOrders m_PurchaseOrder;

        /// <summary>
        /// Set to true by edits, additions and removals. LoadExistingPurchaseOrder sets it back to
        /// false so that a freshly loaded order starts clean.
        /// </summary>
        public bool IsDirty
        {
            get { return m_IsDirty; }
            set { m_IsDirty = value; }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_IsDirty = false;

        #endregion

        #region private Variables
        /// <summary>
        /// Keyed by ItemIdFK, ignoring case. Holds the last known tax-inclusive state of each item,
        /// so that DGVItems_CellValueChanged can tell when an item switches from inclusive to
        /// exclusive.
        /// </summary>
        protected Dictionary<string, bool> m_PriceInclusiveItemsFlag = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Keyed by PurchaseOrderItemIdPK. After the tax rules run, ProcessPurchaseOrderItem
        /// records each line's unit price, unit tax and net unit price here.
        /// </summary>
        protected Dictionary<string, Tuple<decimal, decimal, decimal>> m_PriceInclusiveItemMap = new Dictionary<string, Tuple<decimal, decimal, decimal>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// AddItem checks this map by ItemIdPK to refuse adding the same item twice.
        /// DGVItems_RowsRemoved rebuilds it from the remaining rows, and ProcessPurchaseOrderItem
        /// also stores each line under its own line id.
        /// </summary>
        protected Dictionary<string, VMPurchaseOrderItemsPurchased> m_PurchaseOrderItems = new Dictionary<string, VMPurchaseOrderItemsPurchased>(StringComparer.OrdinalIgnoreCase);
        private Form parentForm;

        #endregion

        #region Constructor

        /// <summary>
        /// The style fields are copied as they stand when the constructor runs. The picker is added
        /// to the grid's own Controls, so its Location uses the grid's client coordinates, which
        /// are the same coordinates GetCellDisplayRectangle returns.
        /// </summary>
        public PurchaseOrderGrid()
        {
            InitializeComponent();

            DGVItems.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
            DGVItems.DefaultCellStyle = RowDefaultCellStyle;
            DGVItems.AlternatingRowsDefaultCellStyle = AltRowDefaultCellStyle;

            DGVItems.Controls.Add(m_DateTimePicker);
            m_DateTimePicker.Visible = false;
            m_DateTimePicker.Format = DateTimePickerFormat.Custom;
            m_DateTimePicker.CustomFormat = CLocale.DateFormat;
            m_DateTimePicker.CloseUp += DateTimePicker_CloseUp;
        }
        #endregion

        #region DataGridView Events

        private void SaleOrderControlL_Load(object sender, EventArgs e)
        {
            // In the designer there is no host, no locale and no cache, so everything after this
            // point is skipped.
            if (this.IsDesignMode())
            {
                return;
            }

            ApplyRuntimeSettings();

            if (_OnOpenPurchaseOrderControlSettings != null)
            {
                PurchaseOrderGridSettings lSettings = null;
                // The host fills lSettings through the ref parameter. If it leaves it null, the
                // designer widths are kept.
                _OnOpenPurchaseOrderControlSettings(ref lSettings);

                if (lSettings != null && lSettings.ColumnWidth != null)
                {
                    for (int i = 0; i < lSettings.ColumnWidth.Count; i++)
                    {
                        // Saved widths are matched to columns by index. Extra entries are ignored,
                        // and columns without a saved entry keep their width.
                        if (i < DGVItems.Columns.Count)
                        {
                            DGVItems.Columns[i].Width = lSettings.ColumnWidth[i];
                        }
                    }
                }
            }

            // The designer header texts act as lookup keys and are replaced with their localized
            // text at runtime.
            colSerial.HeaderText = CLocale.GetTextByName(colSerial.HeaderText);
            colItemCode.HeaderText = CLocale.GetTextByName(colItemCode.HeaderText);
            colItemName.HeaderText = CLocale.GetTextByName(colItemName.HeaderText);
            colUnitPrice.HeaderText = CLocale.GetTextByName(colUnitPrice.HeaderText);
            colTaxIncl.HeaderText = CLocale.GetTextByName(colTaxIncl.HeaderText);
            colUnitTax.HeaderText = CLocale.GetTextByName(colUnitTax.HeaderText);
            colUnitNetPrice.HeaderText = CLocale.GetTextByName(colUnitNetPrice.HeaderText);
            colQuantity.HeaderText = CLocale.GetTextByName(colQuantity.HeaderText);
            colItemSubTotal.HeaderText = CLocale.GetTextByName(colItemSubTotal.HeaderText);
            colItemTotalTax.HeaderText = CLocale.GetTextByName(colItemTotalTax.HeaderText);
            colItemTotal.HeaderText = CLocale.GetTextByName(colItemTotal.HeaderText);
            colItemExpiryDate.HeaderText = CLocale.GetTextByName(colItemExpiryDate.HeaderText);

            // An order created here receives an Action only for Add or Edit mode; any other mode
            // leaves Action at its default.
            if (m_PurchaseOrder == null)
            {
                m_PurchaseOrder = new VMPurchaseOrders();

                if (m_ObjectMode == ElteRio.Common.enObjectMode.Add)
                {
                    m_PurchaseOrder.Action = enAction.Add;
                }
                else if (m_ObjectMode == ElteRio.Common.enObjectMode.Edit)
                {
                    m_PurchaseOrder.Action = enAction.Edit;
                }
            }
        }

        private void SaleOrderControl_ParentChanged(object sender, EventArgs e)
        {
            // The Closing handler is detached from the previous form before attaching to the new
            // one, so re-parenting never leaves two subscriptions on one form or a stale one on an
            // old form.
            if (parentForm != null)
            {
                parentForm.Closing -= ParentForm_Closing;
            }

            parentForm = this.FindForm();
            if (parentForm != null)
            {
                parentForm.Closing += ParentForm_Closing;
            }
        }

        private void ParentForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Detaching first means a second Closing on the same form, such as after a cancelled
            // close, does not save the settings again.
            parentForm.Closing -= ParentForm_Closing;
            parentForm = null;


            if (_OnSavePurchaseOrderControlSettings != null)
            {
                PurchaseOrderGridSettings lSettings = new PurchaseOrderGridSettings();
                // Widths are saved in column-index order, the same order Load and
                // SetControlSettings use to restore them.
                for (int i = 0; i < DGVItems.Columns.Count; i++)
                {
                    lSettings.ColumnWidth.Add(DGVItems.Columns[i].Width);
                }
                _OnSavePurchaseOrderControlSettings(lSettings);
            }
        }

        private void DGVItems_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor appears only over the delete-image column of data rows; row index -1
            // is the header row.
            if (e.ColumnIndex == CELL_INDEX_IMGE && e.RowIndex >= 0)
            {
                DGVItems.Cursor = Cursors.Hand;
            }
            else
            {
                DGVItems.Cursor = Cursors.Default;
            }
        }

        private void DGVItems_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DGVItems.Cursor = Cursors.Default;
        }

        private void DGVItems_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == CELL_INDEX_IMGE && e.RowIndex >= 0)
            {
                try
                {
                    // RemoveAt raises RowsRemoved, which renumbers lines and recomputes totals.
                    // This loop then rewrites the serial cells for every row, including rows whose
                    // Tag is not an order line.
                    DGVItems.Rows.RemoveAt(e.RowIndex);
                    for (int i = 0; i < DGVItems.Rows.Count; i++)
                    {
                        DGVItems.Rows[i].Cells[CELL_INDEX_SERL].Value = i + 1;
                    }
                    CalculateTotal();
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(ex);
                }
            }
        }

        private void DGVItems_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing control across cells, so the handler is detached before
            // being attached again. Without that, each edit would stack another KeyPress
            // subscription.
            try
            {
                e.Control.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(EditingControlShowing_KeyPress);
            }
            catch { /*Ignore*/ }

            try
            {
                e.Control.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EditingControlShowing_KeyPress);
            }
            catch { /*Ignore*/ }
        }

        private void EditingControlShowing_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewTextBoxEditingControl txtBox = sender as DataGridViewTextBoxEditingControl;
            // Only text-box editors are filtered, so the tax-inclusive check box is never
            // affected.
            if (txtBox == null || DGVItems.CurrentCell == null)
            {
                return;
            }

            char keyChar = e.KeyChar;
            if (DGVItems.CurrentCell.ColumnIndex == CELL_INDEX_UNIT_PRICE || 
                DGVItems.CurrentCell.ColumnIndex == CELL_INDEX_UNIT_TAX || 
                DGVItems.CurrentCell.ColumnIndex == CELL_INDEX_DEMANDED_QTY)
            {
                // A sign is rejected whenever the box already has text. With an empty box the key
                // falls through to the symbol and punctuation checks below.
                if (keyChar == '+' || keyChar == '-')
                {
                    if (txtBox.Text.Length > 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (keyChar == '.' && txtBox.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
                
                // The first decimal point is accepted at once, before the punctuation test below
                // would reject it.
                if (keyChar == '.' && !txtBox.Text.Contains("."))
                {
                    return;
                }

                if (char.IsLetter(keyChar) || char.IsSymbol(keyChar) || char.IsSurrogate(keyChar) || char.IsPunctuation(keyChar) || keyChar.IsSpecial())
                {
                    e.Handled = true;
                    return;
                }
                else if (char.IsDigit(keyChar))
                {
                    // The candidate text is built by inserting the digit at the caret. It must
                    // still parse as a decimal and must not exceed DigitsAfterDecimalInAmount
                    // decimals; that limit applies to the quantity column as well.
                    string lTempValue = txtBox.Text.Insert(txtBox.SelectionStart, keyChar.ToString());
                    if (!CTypeHelper.IsDecimal(lTempValue))
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        int location = lTempValue.IndexOf(".");
                        if (location >= 0)
                        {
                            location++;
                            // With 2 allowed decimals, typing 5 at the end of "12.34" gives
                            // "12.345": the point sits at index 2, so location becomes 3, and 6 -
                            // 3 = 3 > 2 rejects the key.
                            if ((lTempValue.Length - location) > CLocale.DigitsAfterDecimalInAmount)
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }

                }
            }
        }

        private void SaleOrderControlL_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // For the three numeric columns, text that does not parse as a decimal cancels the
            // edit and restores the previous value, so nothing below ever sees it.
            if (DGVItems.CurrentCell != null
                && (DGVItems.CurrentCell.ColumnIndex == CELL_INDEX_UNIT_PRICE || DGVItems.CurrentCell.ColumnIndex == CELL_INDEX_UNIT_TAX || DGVItems.CurrentCell.ColumnIndex == CELL_INDEX_DEMANDED_QTY))
            {
                if (!CTypeHelper.IsDecimal(DGVItems.CurrentCell.EditedFormattedValue))
                {
                    DGVItems.CancelEdit();
                    return;
                }
            }

            // Committing on every dirty change writes the value into the cell right away. For the
            // tax-inclusive check box this makes CellValueChanged fire on each click rather than
            // only when the cell is left.
            DGVItems.CommitEdit(DataGridViewDataErrorContexts.Commit);

            if (DGVItems.CurrentCell == null) { return; }
            // Non-text cells, such as the check box, stop here. Their recalculation happens in
            // DGVItems_CellValueChanged.
            if (DGVItems.CurrentCell.EditType != typeof(DataGridViewTextBoxEditingControl)) { return; }

            // Edit mode is entered again without selecting the text, so the user keeps typing
            // while the committed value drives the recalculation below.
            DGVItems.BeginEdit(false);

            if (DGVItems.CurrentCell.ColumnIndex == CELL_INDEX_UNIT_PRICE)
            {
                // The cell is rewritten as a rounded, formatted number, and the same rounded value
                // becomes the line's unit price before the line is recomputed.
                DGVItems.CurrentCell.Value = CFormatHelper.FormatNumber(Math.Round(CTypeHelper.ToDecimal(DGVItems.CurrentCell.Value, 0).Value, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                var lPurchaseOrderItem = DGVItems.CurrentCell.OwningRow.Tag as VMPurchaseOrderItemsPurchased;
                if (lPurchaseOrderItem != null)
                {
                    lPurchaseOrderItem.PricePerUnit = Math.Round(CTypeHelper.ToDecimal(DGVItems.CurrentCell.Value, 0).Value, CLocale.DigitsAfterDecimalInAmount);
                    ProcessPurchaseOrderItem(lPurchaseOrderItem, DGVItems.CurrentCell.OwningRow);
                }
            }
            else if (DGVItems.CurrentCell.ColumnIndex == CELL_INDEX_UNIT_TAX)
            {
                DGVItems.CurrentCell.Value = CFormatHelper.FormatNumber(Math.Round(CTypeHelper.ToDecimal(DGVItems.CurrentCell.Value, 0).Value, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                var lPurchaseOrderItem = DGVItems.CurrentCell.OwningRow.Tag as VMPurchaseOrderItemsPurchased;
                if (lPurchaseOrderItem != null)
                {
                    lPurchaseOrderItem.PriceTaxAmount = Math.Round(CTypeHelper.ToDecimal(DGVItems.CurrentCell.Value, 0).Value, CLocale.DigitsAfterDecimalInAmount);
                    ProcessPurchaseOrderItem(lPurchaseOrderItem, DGVItems.CurrentCell.OwningRow);
                }
            }
            else if (DGVItems.CurrentCell.ColumnIndex == CELL_INDEX_DEMANDED_QTY)
            {
                // Quantities are rounded to DigitsAfterDecimalInQuantity, not to the amount
                // precision used for prices.
                DGVItems.CurrentCell.Value = CFormatHelper.FormatNumber(Math.Round(CTypeHelper.ToDecimal(DGVItems.CurrentCell.Value, 0).Value, CLocale.DigitsAfterDecimalInQuantity), CLocale.DigitsAfterDecimalInQuantity);
                var lPurchaseOrderItem = DGVItems.CurrentCell.OwningRow.Tag as VMPurchaseOrderItemsPurchased;
                if (lPurchaseOrderItem != null)
                {
                    lPurchaseOrderItem.PurchasedQuantity = Math.Round(CTypeHelper.ToDecimal(DGVItems.CurrentCell.Value, 0).Value, CLocale.DigitsAfterDecimalInQuantity);
                    // For a tax-inclusive line the stored net unit price is copied back into
                    // PricePerUnit, so recomputation starts again from the tax-inclusive price
                    // instead of the tax-stripped price the previous run left behind.
                    if (lPurchaseOrderItem.IsPriceInclusiveTaxes)
                    {
                        lPurchaseOrderItem.PricePerUnit = lPurchaseOrderItem.PriceNetPerUnit;
                    }
                    ProcessPurchaseOrderItem(lPurchaseOrderItem, DGVItems.CurrentCell.OwningRow);
                }
            }

            CalculateTotal();
            m_IsDirty = true;
        }

        private void DGVItems_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any click hides the picker first; it reappears only when the click lands on an
            // expiry cell.
            m_DateTimePicker.Visible = false;

            if (e.RowIndex >= 0 && e.ColumnIndex == CELL_INDEX_ITEM_EXPIRY)
            {
                // Passing true clips the rectangle to the visible part of the cell, so a partly
                // scrolled cell gets a picker no larger than what can be seen.
                Rectangle lRect = DGVItems.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                m_DateTimePicker.Size = new System.Drawing.Size(lRect.Width, lRect.Height);
                m_DateTimePicker.Location = new System.Drawing.Point(lRect.X, lRect.Y);
                m_DateTimePicker.Visible = true;
                //pick the last set 

                var lLastDate = DGVItems.Rows[e.RowIndex].Cells[CELL_INDEX_ITEM_EXPIRY].Tag as DateTime?;
                if (lLastDate.HasValue)
                {
                    m_DateTimePicker.Value = lLastDate.Value;
                }

                var lVMPurchaseOrderItemsPurchased = DGVItems.Rows[e.RowIndex].Tag as VMPurchaseOrderItemsPurchased;
                if (lVMPurchaseOrderItemsPurchased != null && lLastDate.HasValue)
                {
                    lVMPurchaseOrderItemsPurchased.ExpiryDate = lLastDate.Value;
                }

                m_DateTimePicker.Visible = true;
            }
        }

        private void DGVItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the tax-inclusive column is handled. ProcessPurchaseOrderItem writes the price
            // and total cells of the row, which raises this event again for those columns, but
            // those events are ignored here, so there is no recursion.
            if (e.RowIndex >= 0 && e.ColumnIndex == CELL_INDEX_TAX_INCL)
            {
                DataGridViewRow dgvr = (DataGridViewRow)DGVItems.Rows[e.RowIndex];
                VMPurchaseOrderItemsPurchased lPurchaseOrderItem = dgvr.Tag as VMPurchaseOrderItemsPurchased;
                lPurchaseOrderItem.IsPriceInclusiveTaxes = CTypeHelper.ToBoolean(dgvr.Cells[e.ColumnIndex].Value, false).Value;

                if (CClientContext.Current.LinkedPOS.Cache.ItemPurchaseTaxDefinations?.Count > 0)
                {
                    // When a line switches from inclusive to exclusive, the tax-inclusive net
                    // price becomes the new unit price and the tax is cleared. For example, a line
                    // whose rules gave price 10.00, tax 1.50 and net 11.50 restarts from price
                    // 11.50 with tax 0.
                    if (!lPurchaseOrderItem.IsPriceInclusiveTaxes && m_PriceInclusiveItemsFlag[lPurchaseOrderItem.ItemIdFK])
                    {
                        lPurchaseOrderItem.PricePerUnit = lPurchaseOrderItem.PriceNetPerUnit;
                        lPurchaseOrderItem.PriceDiscountAmount = 0;
                        lPurchaseOrderItem.PriceTaxAmount = 0;
                        lPurchaseOrderItem.PriceTaxableAmount = lPurchaseOrderItem.PriceNetPerUnit;
                    }

                    // The unit tax cell is editable only for exclusive lines, because for
                    // inclusive lines the tax rules derive it.
                    if (lPurchaseOrderItem.IsPriceInclusiveTaxes)
                    {
                        dgvr.Cells[CELL_INDEX_UNIT_TAX].ReadOnly = true;
                    }
                    else
                    {
                        dgvr.Cells[CELL_INDEX_UNIT_TAX].ReadOnly = false;
                    }
                }
                
                ProcessPurchaseOrderItem(lPurchaseOrderItem, dgvr);

                // The new state is recorded after reprocessing, so the next toggle compares
                // against it.
                m_PriceInclusiveItemsFlag[lPurchaseOrderItem.ItemIdFK] = lPurchaseOrderItem.IsPriceInclusiveTaxes;
                CalculateTotal();
            }
        }

        private void DGVItems_Leave(object sender, EventArgs e)
        {
            m_DateTimePicker.Visible = false;
        }

        private void DateTimePicker_CloseUp(object sender, EventArgs e)
        {
            if (DGVItems.CurrentCell != null)
            {
                // This writes to the current cell, which is the expiry cell because the click that
                // opened the picker made it current. The Tag keeps the raw DateTime for reopening
                // the picker later.
                DGVItems.CurrentCell.Value = CFormatHelper.FormDateTime(m_DateTimePicker.Value, CLocale.DateFormat);
                DGVItems.CurrentCell.Tag = m_DateTimePicker.Value;

                var lPurchaseOrderItem = DGVItems.CurrentCell.OwningRow.Tag as VMPurchaseOrderItemsPurchased;
                if (lPurchaseOrderItem != null)
                {
                    lPurchaseOrderItem.ExpiryDate = m_DateTimePicker.Value;
                }
            }
            m_DateTimePicker.Visible = false;
        }

        private void DGVItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (_OnPurchaseOrderItemAdded != null)
            {
                // e.RowIndex is the first of the added rows. The row's Tag is passed cast to
                // VMItem, together with the new row count.
                _OnPurchaseOrderItemAdded(DGVItems.Rows[e.RowIndex], DGVItems.Rows[e.RowIndex].Tag as VMItem, DGVItems.Rows.Count);
            }
        }

        private void DGVItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (_OnPurchaseOrderItemRemoved != null)
            {
                _OnPurchaseOrderItemRemoved(DGVItems.Rows.Count);
            }

            // The map is cleared and rebuilt from the rows that remain, so a removed item can be
            // added again. Lines are renumbered from 1 in row order, keeping SerialNumber and the
            // serial cell in step.
            m_PurchaseOrderItems.Clear();
            for (int i = 0; i < DGVItems.Rows.Count; i++)
            {
                var lPurchaseOrderItem = DGVItems.Rows[i].Tag as VMPurchaseOrderItemsPurchased;
                if (lPurchaseOrderItem != null)
                {
                    lPurchaseOrderItem.SerialNumber = i + 1;
                    DGVItems.Rows[i].Cells[1].Value = lPurchaseOrderItem.SerialNumber;
                    m_PurchaseOrderItems[lPurchaseOrderItem.ItemIdFK] = lPurchaseOrderItem;
                    m_PriceInclusiveItemsFlag[lPurchaseOrderItem.ItemIdFK] = lPurchaseOrderItem.IsPriceInclusiveTaxes;
                }
            }

            CalculateTotal();
            m_IsDirty = true;
        }

        #endregion

        #region private Methods 

        /// <summary>
        /// Called at Load after the design-mode check; it has no body.
        /// </summary>
        private void ApplyRuntimeSettings()
        {
        }

        /// <summary>
        /// When no order is passed, the control's own m_PurchaseOrder is used, so that field must
        /// not be null.
        /// </summary>
        private void CalculateTotal(VMPurchaseOrders _PurchaseOrder = null)
        {
            if (_PurchaseOrder == null)
            {
                _PurchaseOrder = m_PurchaseOrder;
            }

            // An order without an id is given a new GUID before its totals are built.
            if (string.IsNullOrWhiteSpace(_PurchaseOrder.PurchaseOrderIdPK))
            {
                _PurchaseOrder.PurchaseOrderIdPK = Guid.NewGuid().ToString();
            }

            decimal lCurrentGrandSubTotal = _PurchaseOrder.GrandSubTotal;
            decimal lCurrentGrandTaxAmount = _PurchaseOrder.GrandTaxAmount;
            decimal lCurrentGrandTotal = _PurchaseOrder.GrandTotal;

            // Every total is zeroed and OrderItems is cleared, then both are rebuilt from the
            // grid. This makes the rows the only source of truth, so repeated calls never
            // double-count.
            _PurchaseOrder.ItemsSubTotal = 0;
            _PurchaseOrder.ItemsDiscountAmount = 0;
            _PurchaseOrder.ItemsTaxableSubTotal = 0;
            _PurchaseOrder.ItemsTaxAmount = 0;
            _PurchaseOrder.ItemsTotal = 0;

            _PurchaseOrder.OrderSubTotal = 0;
            _PurchaseOrder.OrderCustomerDiscountAmount = 0;
            _PurchaseOrder.OrderDiscountAmount = 0;
            _PurchaseOrder.OrderTaxableSubTotal = 0;
            _PurchaseOrder.OrderTaxAmount = 0;
            _PurchaseOrder.OrderExpensesAmount = 0;
            _PurchaseOrder.OrderTotal = 0;

            _PurchaseOrder.GrandSubTotal = 0;
            _PurchaseOrder.GrandDiscountAmount = 0;
            _PurchaseOrder.GrandTaxableSubTotal = 0;
            _PurchaseOrder.GrandTaxAmount = 0;
            _PurchaseOrder.GrandExpensesAmount = 0;
            _PurchaseOrder.GrandTotal = 0;

            _PurchaseOrder.OrderItems.Clear();

            //calculate grid totals
            if (DGVItems?.Rows?.Count > 0)
            {
                VMPurchaseOrderItemsPurchased lPurchaseOrderItem = null;
                foreach (DataGridViewRow dgvRow in DGVItems.Rows)
                {
                    lPurchaseOrderItem = dgvRow.Tag as VMPurchaseOrderItemsPurchased;
                    // Rows whose Tag is not an order line add nothing and are left out of
                    // OrderItems.
                    if (lPurchaseOrderItem != null)
                    {
                        _PurchaseOrder.ItemsSubTotal += lPurchaseOrderItem.ItemSubTotal;
                        _PurchaseOrder.ItemsDiscountAmount += 0;
                        _PurchaseOrder.ItemsTaxableSubTotal += lPurchaseOrderItem.ItemTaxableSubTotal;
                        _PurchaseOrder.ItemsTaxAmount += lPurchaseOrderItem.ItemTotalTax;
                        _PurchaseOrder.ItemsTotal += lPurchaseOrderItem.ItemTotal;

                        _PurchaseOrder.OrderItems.Add(lPurchaseOrderItem);
                    }
                }
            }

            //calculate order totals
            _PurchaseOrder.OrderSubTotal = _PurchaseOrder.ItemsSubTotal;
            _PurchaseOrder.OrderCustomerDiscountAmount = 0;
            _PurchaseOrder.OrderDiscountAmount = 0;
            _PurchaseOrder.OrderTaxableSubTotal = _PurchaseOrder.ItemsTaxableSubTotal;
            _PurchaseOrder.OrderTaxAmount = 0;
            _PurchaseOrder.OrderTotal = _PurchaseOrder.ItemsTotal;

            //calculate grand totals
            _PurchaseOrder.GrandSubTotal = Math.Round(_PurchaseOrder.ItemsSubTotal, CLocale.DigitsAfterDecimalInAmount);
            _PurchaseOrder.GrandDiscountAmount = Math.Round(_PurchaseOrder.ItemsDiscountAmount + _PurchaseOrder.OrderCustomerDiscountAmount + _PurchaseOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _PurchaseOrder.GrandTaxableSubTotal = Math.Round(_PurchaseOrder.GrandSubTotal - _PurchaseOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _PurchaseOrder.GrandTaxAmount = Math.Round(_PurchaseOrder.ItemsTaxAmount + _PurchaseOrder.OrderTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            _PurchaseOrder.GrandTotal = Math.Round(_PurchaseOrder.GrandTaxableSubTotal + _PurchaseOrder.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);


            // Subtotal, tax and grand total are pushed to the host after every recalculation. No
            // discount event is raised here.
            if (_OnSubTotalChanged != null)
            {
                _OnSubTotalChanged(_PurchaseOrder.GrandSubTotal);
            }

            if (_OnTaxAmountChanged != null)
            {
                _OnTaxAmountChanged(_PurchaseOrder.GrandTaxAmount);
            }

            if (_OnGrandTotalChanged != null)
            {
                _OnGrandTotalChanged(_PurchaseOrder.GrandTotal);
            }
        }

        /// <summary>
        /// Processes a item row
        /// </summary>
        /// <param name="_PurchaseOrderItem">_PurchaseOrderItem object</param>
        /// <param name="dgvRow">Corresponding datagridview row</param>
        private void ProcessPurchaseOrderItem(VMPurchaseOrderItemsPurchased _PurchaseOrderItem, DataGridViewRow dgvRow = null)
        {
            if (_PurchaseOrderItem == null)
            {
                return;
            }

            // A line without an item looks it up in the cache by ItemIdFK, then copies the id and
            // code back from the item it found.
            if (_PurchaseOrderItem.Item == null)
            {
                _PurchaseOrderItem.Item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(_PurchaseOrderItem.ItemIdFK);

                _PurchaseOrderItem.ItemIdFK = _PurchaseOrderItem.Item.ItemIdPK;
                _PurchaseOrderItem.ItemCode = _PurchaseOrderItem.Item.ItemCode;
            }

            if (CClientContext.Current.LinkedPOS.Cache.ItemPurchaseTaxDefinations?.Count > 0)
            {
                // The price as entered is captured before anything is reset. Every reset below
                // restarts from this value, and the inclusive branch compares results against it.
                var lCatchPriceNetPerUnit = _PurchaseOrderItem.PricePerUnit;

                _PurchaseOrderItem.AppliedTaxRuleList.Clear();

                _PurchaseOrderItem.PricePerUnit = lCatchPriceNetPerUnit;
                _PurchaseOrderItem.PriceDiscountAmount = 0;
                _PurchaseOrderItem.PriceTaxableAmount = lCatchPriceNetPerUnit;
                _PurchaseOrderItem.PriceTaxAmount = 0;
                _PurchaseOrderItem.PriceNetPerUnit = 0;

                _PurchaseOrderItem.ItemSubTotal = 0;
                _PurchaseOrderItem.ItemTotalDiscount = 0;
                _PurchaseOrderItem.ItemTaxableSubTotal = 0;
                _PurchaseOrderItem.ItemTotalTax = 0;
                _PurchaseOrderItem.ItemTotal = 0;

                // For inclusive lines the rules should produce a net unit price equal to the
                // entered price. If banker's rounding misses it, the rules run again with ordinary
                // rounding; if that also misses, they run a third time with banker's rounding, and
                // the final run's figures are kept.
                if (_PurchaseOrderItem.IsPriceInclusiveTaxes)
                {
                    CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemPriceInclusiveTaxRules(_PurchaseOrderItem, _IsWeigingScaleItem: false, _UseBankersRounding: true);
                    if (lCatchPriceNetPerUnit != _PurchaseOrderItem.PriceNetPerUnit)
                    {
                        _PurchaseOrderItem.PricePerUnit = lCatchPriceNetPerUnit;
                        _PurchaseOrderItem.PriceDiscountAmount = 0;
                        _PurchaseOrderItem.PriceTaxableAmount = lCatchPriceNetPerUnit;
                        _PurchaseOrderItem.PriceTaxAmount = 0;
                        _PurchaseOrderItem.PriceNetPerUnit = 0;

                        _PurchaseOrderItem.ItemSubTotal = 0;
                        _PurchaseOrderItem.ItemTotalDiscount = 0;
                        _PurchaseOrderItem.ItemTaxableSubTotal = 0;
                        _PurchaseOrderItem.ItemTotalTax = 0;
                        _PurchaseOrderItem.ItemTotal = 0;

                        CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemPriceInclusiveTaxRules(_PurchaseOrderItem, _IsWeigingScaleItem: false, _UseBankersRounding: false);
                    }

                    if (lCatchPriceNetPerUnit != _PurchaseOrderItem.PriceNetPerUnit)
                    {
                        _PurchaseOrderItem.PricePerUnit = lCatchPriceNetPerUnit;
                        _PurchaseOrderItem.PriceDiscountAmount = 0;
                        _PurchaseOrderItem.PriceTaxableAmount = lCatchPriceNetPerUnit;
                        _PurchaseOrderItem.PriceTaxAmount = 0;
                        _PurchaseOrderItem.PriceNetPerUnit = 0;

                        _PurchaseOrderItem.ItemSubTotal = 0;
                        _PurchaseOrderItem.ItemTotalDiscount = 0;
                        _PurchaseOrderItem.ItemTaxableSubTotal = 0;
                        _PurchaseOrderItem.ItemTotalTax = 0;
                        _PurchaseOrderItem.ItemTotal = 0;

                        CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemPriceInclusiveTaxRules(_PurchaseOrderItem, _IsWeigingScaleItem: false, _UseBankersRounding: true);
                    }
                }
                else
                {
                    CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemTaxRules(_PurchaseOrderItem);
                }

                // All purchased quantity is booked to shop stock, and the storeroom share is
                // always zero.
                _PurchaseOrderItem.StockInShop = _PurchaseOrderItem.PurchasedQuantity;
                _PurchaseOrderItem.StockInStoreroom = 0;

                m_PriceInclusiveItemMap[_PurchaseOrderItem.PurchaseOrderItemIdPK] = new Tuple<decimal, decimal, decimal>(_PurchaseOrderItem.PricePerUnit, _PurchaseOrderItem.PriceTaxAmount, _PurchaseOrderItem.PriceNetPerUnit);
            }
            else
            {
                // Without purchase tax definitions, the unit tax typed into the grid is kept and
                // the amounts are computed directly below.
                _PurchaseOrderItem.AppliedTaxRuleList.Clear();

                _PurchaseOrderItem.PriceDiscountAmount = 0;
                _PurchaseOrderItem.PriceTaxableAmount = _PurchaseOrderItem.PricePerUnit;
                _PurchaseOrderItem.PriceNetPerUnit = 0;

                _PurchaseOrderItem.ItemSubTotal = 0;
                _PurchaseOrderItem.ItemTotalDiscount = 0;
                _PurchaseOrderItem.ItemTaxableSubTotal = 0;
                _PurchaseOrderItem.ItemTotalTax = 0;
                _PurchaseOrderItem.ItemTotal = 0;

                _PurchaseOrderItem.PriceNetPerUnit = _PurchaseOrderItem.PriceTaxableAmount + _PurchaseOrderItem.PriceTaxAmount;

                // Example with 2 amount decimals: price 2.50, tax 0.40 and quantity 4 give net
                // 2.90, subtotal 10.00, tax 1.60, taxable 10.00 and total 11.60.
                _PurchaseOrderItem.ItemSubTotal = Math.Round(_PurchaseOrderItem.PurchasedQuantity * _PurchaseOrderItem.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                _PurchaseOrderItem.ItemTotalTax = Math.Round(_PurchaseOrderItem.PurchasedQuantity * _PurchaseOrderItem.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                _PurchaseOrderItem.ItemTaxableSubTotal = Math.Round(_PurchaseOrderItem.PurchasedQuantity * _PurchaseOrderItem.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
                _PurchaseOrderItem.ItemTotal = Math.Round(_PurchaseOrderItem.PurchasedQuantity * _PurchaseOrderItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);


                _PurchaseOrderItem.StockInShop = _PurchaseOrderItem.PurchasedQuantity;
                _PurchaseOrderItem.StockInStoreroom = 0;
            }



            m_PurchaseOrderItems[_PurchaseOrderItem.PurchaseOrderItemIdPK] = _PurchaseOrderItem;

            // AddItem calls this before its row exists, so it passes no row. Its cells are then
            // built from the line values this method just computed.
            if (dgvRow != null)
            {
                dgvRow.Cells[CELL_INDEX_UNIT_PRICE].Value = Math.Round(_PurchaseOrderItem.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                dgvRow.Cells[CELL_INDEX_UNIT_TAX].Value = Math.Round(_PurchaseOrderItem.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                dgvRow.Cells[CELL_INDEX_UNIT_NET_PRICE].Value = Math.Round(_PurchaseOrderItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
                dgvRow.Cells[CELL_INDEX_ITEM_SUB_TOTAL].Value = Math.Round(_PurchaseOrderItem.ItemSubTotal, CLocale.DigitsAfterDecimalInAmount);
                dgvRow.Cells[CELL_INDEX_ITEM_TAX].Value = Math.Round(_PurchaseOrderItem.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount);
                dgvRow.Cells[CELL_INDEX_ITEM_TOTAL].Value = Math.Round(_PurchaseOrderItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
            }
        }

        private void LoadExistingPurchaseOrder()
        {
            // A null order or one with no lines leaves the grid untouched.
            if (m_PurchaseOrder == null || m_PurchaseOrder.OrderItems == null || m_PurchaseOrder.OrderItems.Count == 0)
            {
                return;
            }

            //sort by serial number
            List<VMPurchaseOrderItemsPurchased> lPurchaseOrderItems = m_PurchaseOrder.OrderItems.OrderBy(itm => itm.SerialNumber).ToList();
            m_PurchaseOrder.OrderItems.Clear();

            for (int i = 0; i < lPurchaseOrderItems.Count; i++)
            {
                // The stored unit prices, quantity and inclusive setting go into a VMItem so that
                // AddItem's override-if-positive rules restore them instead of the last stock
                // cost.
                VMItem lItem = new VMItem()
                {
                    ItemIdPK = lPurchaseOrderItems[i].ItemIdFK,
                    ItemCode = lPurchaseOrderItems[i].ItemCode,
                    ItemName = lPurchaseOrderItems[i].ItemName,
                    PurchasedQuantity = lPurchaseOrderItems[i].PurchasedQuantity,
                    PurchasePricePerUnit = lPurchaseOrderItems[i].PricePerUnit,
                    PurchasePriceDiscountPerUnit = lPurchaseOrderItems[i].PriceDiscountAmount,
                    PurchasePriceTaxPerUnit = lPurchaseOrderItems[i].PriceTaxAmount,
                    PurchasePriceTaxableAmount = lPurchaseOrderItems[i].PriceTaxableAmount,
                    PurchasePriceNetPerUnit = lPurchaseOrderItems[i].PriceNetPerUnit,
                    PurchaseOrderItemIdFK = lPurchaseOrderItems[i].PurchaseOrderItemIdPK,
                    PriceInclusiveTaxes = lPurchaseOrderItems[i].PriceInclusiveTaxes
                };
                // The stored line totals are passed through so that the subtotal, tax and total
                // cells show them.
                AddItem(lItem, lPurchaseOrderItems[i].ItemSubTotal, lPurchaseOrderItems[i].ItemTotalTax, lPurchaseOrderItems[i].ItemTotal, lPurchaseOrderItems[i].ExpiryDate);

            }
            CalculateTotal();
            // Cleared last, because each AddItem call sets the dirty flag.
            m_IsDirty = false;
        }

        #endregion

        #region public Methods

        public void AddItem(VMItem _Item, decimal subTotal = 0, decimal taxTotal = 0, decimal total = 0, DateTime? expiryDate = null)
        {
            if (_Item == null) { return; }

            VMPurchaseOrderItemsPurchased lPurchaseOrderItem = null;
            // Items are unique per order. A second add only shows a warning and leaves the grid
            // unchanged.
            if (m_PurchaseOrderItems.ContainsKey(_Item.ItemIdPK))
            {
                //If already previously added just return
                Msg.Warn(CLocale.GetTextByName("WARN_ITEM_ALREADY_ADDED", "Item already added."));
                return;
            }

            //start from the last known stock cost of the item
            VMItemStock lItemStock = null;
            // The line is seeded with the item's last known stock costs; an empty stock object is
            // used when none exists.
            CClientContext.Current.LinkedPOS.GetLastItemStock(_Item.ItemIdPK, ref lItemStock);
            if (lItemStock == null)
            {
                lItemStock = new VMItemStock();
            }

            // The serial number is the row count plus one, so it assumes new rows are always
            // appended at the end.
            lPurchaseOrderItem = new VMPurchaseOrderItemsPurchased()
            {
                PurchaseOrderItemIdPK = Guid.NewGuid().ToString(),
                PurchaseOrderIdFK = m_PurchaseOrder.PurchaseOrderIdPK,
                SerialNumber = DGVItems.Rows.Count + 1,
                Item = _Item,
                ItemIdFK = _Item.ItemIdPK,
                ItemCode = _Item.ItemCode,
                ItemName = _Item.ItemName,
                PurchasedQuantity = 0,
                PricePerUnit = lItemStock.CostPerUnit,
                PriceDiscountAmount = lItemStock.CostDiscountPerUnit,
                PriceTaxableAmount = lItemStock.CostTaxablePerUnit,
                PriceTaxAmount = lItemStock.CostTaxPerUnit,
                PriceNetPerUnit = lItemStock.CostNetPerUnit,
                ItemSubTotal = 0,
                ItemTotalDiscount = 0,
                ItemTaxableSubTotal = 0,
                ItemTotalTax = 0,
                ItemTotal = 0,
                IsPriceInclusiveTaxes = _Item.PriceInclusiveTaxes == 2 || _Item.PriceInclusiveTaxes == 3
            };

            //prices given with the item take precedence
            if (lPurchaseOrderItem.IsPriceInclusiveTaxes)
            {
                if (_Item.PurchasePriceNetPerUnit > 0)
                {
                    lPurchaseOrderItem.PricePerUnit = _Item.PurchasePriceNetPerUnit;
                }
            }
            else if (_Item.PurchasePricePerUnit > 0)
            {
                lPurchaseOrderItem.PricePerUnit = _Item.PurchasePricePerUnit;
            }

            if (_Item.PurchasePriceTaxPerUnit > 0)
            {
                lPurchaseOrderItem.PriceTaxAmount = _Item.PurchasePriceTaxPerUnit;
            }

            if (_Item.PurchasePriceNetPerUnit > 0)
            {
                lPurchaseOrderItem.PriceNetPerUnit = _Item.PurchasePriceNetPerUnit;
            }

            if (_Item.PurchasedQuantity > 0)
            {
                lPurchaseOrderItem.PurchasedQuantity = _Item.PurchasedQuantity;
            }

            // The maps are updated before the row is added, so a nested call for the same item
            // during the events raised below would already be refused as a duplicate.
            m_PurchaseOrderItems[lPurchaseOrderItem.ItemIdFK] = lPurchaseOrderItem;
            m_PriceInclusiveItemsFlag[lPurchaseOrderItem.ItemIdFK] = lPurchaseOrderItem.IsPriceInclusiveTaxes;
            ProcessPurchaseOrderItem(lPurchaseOrderItem);

            //not found, so add to grid
            DataGridViewRow row = new DataGridViewRow();
            DataGridViewImageCell imageCell = new DataGridViewImageCell();
            imageCell.Value = Resources.cancel_16x16;

            imageCell.Style.BackColor = System.Drawing.Color.Transparent;
            imageCell.Style.ForeColor = System.Drawing.Color.Transparent;
            imageCell.Style.SelectionBackColor = System.Drawing.Color.Transparent;
            imageCell.Style.SelectionForeColor = System.Drawing.Color.Transparent;
            row.Cells.Add(imageCell);

            DataGridViewTextBoxCell cellSerial = new DataGridViewTextBoxCell();
            cellSerial.Value = lPurchaseOrderItem.SerialNumber;
            row.Cells.Add(cellSerial);

            DataGridViewTextBoxCell cellCode = new DataGridViewTextBoxCell();
            cellCode.Value = lPurchaseOrderItem.ItemCode;
            row.Cells.Add(cellCode);

            DataGridViewTextBoxCell cellName = new DataGridViewTextBoxCell();
            cellName.Value = lPurchaseOrderItem.ItemName;
            row.Cells.Add(cellName);

            DataGridViewTextBoxCell cellPrice = new DataGridViewTextBoxCell();
            cellPrice.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellPrice.Value = Math.Round(lPurchaseOrderItem.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            row.Cells.Add(cellPrice);

            DataGridViewCheckBoxCell cellTaxIncl = new DataGridViewCheckBoxCell();
            cellTaxIncl.Value = lPurchaseOrderItem.IsPriceInclusiveTaxes;
            cellTaxIncl.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            row.Cells.Add(cellTaxIncl);

            DataGridViewTextBoxCell cellTax = new DataGridViewTextBoxCell();
            cellTax.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellTax.Value = Math.Round(lPurchaseOrderItem.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            row.Cells.Add(cellTax);

            DataGridViewTextBoxCell cellNetPrice = new DataGridViewTextBoxCell();
            cellNetPrice.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellNetPrice.Value = Math.Round(lPurchaseOrderItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
            row.Cells.Add(cellNetPrice);

            DataGridViewTextBoxCell cellQty = new DataGridViewTextBoxCell();
            cellQty.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The quantity cell shows the item's quantity as passed in, rounded to quantity
            // precision.
            cellQty.Value = Math.Round(_Item.PurchasedQuantity, CLocale.DigitsAfterDecimalInQuantity);
            row.Cells.Add(cellQty);

            DataGridViewTextBoxCell cellSubtotal = new DataGridViewTextBoxCell();

            cellSubtotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // These three cells show the caller's figures rather than the values just computed.
            // They are the stored totals when loading an order and zero otherwise, until a later
            // edit rewrites them.
            cellSubtotal.Value = Math.Round(subTotal, CLocale.DigitsAfterDecimalInAmount);
            row.Cells.Add(cellSubtotal);

            DataGridViewTextBoxCell cellTaxTotal = new DataGridViewTextBoxCell();
            cellTaxTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellTaxTotal.Value = Math.Round(taxTotal, CLocale.DigitsAfterDecimalInAmount);
            row.Cells.Add(cellTaxTotal);

            DataGridViewTextBoxCell cellTotal = new DataGridViewTextBoxCell();
            cellTotal.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cellTotal.Value = Math.Round(total, CLocale.DigitsAfterDecimalInAmount);
            row.Cells.Add(cellTotal);

            DataGridViewTextBoxCell cellExpiryDate = new DataGridViewTextBoxCell();
            cellExpiryDate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (expiryDate.HasValue)
            {
                // The formatted date goes in the cell Value for display, and the DateTime goes in
                // the Tag so DGVItems_CellClick can reopen the picker on it.
                cellExpiryDate.Value = CFormatHelper.FormDateTime(expiryDate.Value, CLocale.DateFormat);
                cellExpiryDate.Tag = expiryDate;
            }
            row.Cells.Add(cellExpiryDate);

            row.Tag = lPurchaseOrderItem;

            // Adding the row raises RowsAdded, which notifies the host before the totals below are
            // recalculated.
            DGVItems.Rows.Add(row);

            CalculateTotal();

            // The current cell is moved to the new row's delete image, a read-only cell, so no
            // editor opens on it.
            DGVItems.CurrentCell = row.Cells[CELL_INDEX_IMGE];

            if (lPurchaseOrderItem.IsPriceInclusiveTaxes)
            {
                // This is set after the row joins the grid, keeping the unit tax cell locked for
                // inclusive lines, the same rule DGVItems_CellValueChanged applies.
                cellTax.ReadOnly = true;
            }

            m_IsDirty = true;
        }

        public void Reset()
        {
            // The rows are cleared before the order is replaced, so any handlers raised by the
            // clearing still see the old order.
            DGVItems.Rows.Clear();
            m_PurchaseOrder = new VMPurchaseOrders();

            if (_OnPurchaseOrderReset != null)
            {
                _OnPurchaseOrderReset();
            }

            if (_OnSubTotalChanged != null)
            {
                // After a reset every total is reported as zero, including the discount, which
                // CalculateTotal never reports.
                _OnSubTotalChanged(0);
            }

            if (_OnTaxAmountChanged != null)
            {
                _OnTaxAmountChanged(0);
            }

            if (_OnDiscountAmountChanged != null)
            {
                _OnDiscountAmountChanged(0);
            }

            if (_OnGrandTotalChanged != null)
            {
                _OnGrandTotalChanged(0);
            }
        }

        /// <summary>
        /// Returns the current widths in column-index order, the same layout that
        /// ParentForm_Closing saves.
        /// </summary>
        public PurchaseOrderGridSettings GetControlSettings()
        {
            PurchaseOrderGridSettings lSettings = new PurchaseOrderGridSettings();
            for (int i = 0; i < DGVItems.Columns.Count; i++)
            {
                lSettings.ColumnWidth.Add(DGVItems.Columns[i].Width);
            }

            return lSettings;
        }

        /// <summary>
        /// Applies widths by index, the same way Load does. A null object or list is ignored, and
        /// entries beyond the column count are skipped.
        /// </summary>
        public void SetControlSettings(PurchaseOrderGridSettings _Settings)
        {
            if (_Settings != null && _Settings.ColumnWidth != null)
            {
                for (int i = 0; i < _Settings.ColumnWidth.Count; i++)
                {
                    if (i < DGVItems.Columns.Count)
                    {
                        DGVItems.Columns[i].Width = _Settings.ColumnWidth[i];
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The handler supplies settings by assigning the ref parameter; Load ignores a null
        /// result.
        /// </summary>
        public delegate void OpenPurchaseOrderControlSettings(ref PurchaseOrderGridSettings settings);
        public delegate void SavePurchaseOrderControlSettings(PurchaseOrderGridSettings settings);
        /// <summary>
        /// itemCount is the grid's row count after the addition.
        /// </summary>
        public delegate void PurchaseOrderItemAdded(DataGridViewRow row, VMItem item, int itemCount);
        public delegate void PurchaseOrderItemRemoved(int itemCount);
        public delegate void PurchaseOrderReady(VMPurchaseOrders saleOrder, List<VMPurchaseOrderItems> purchaseOrderItems);
        public delegate void SubTotalChanged(decimal subTotal);
        public delegate void TaxAmountChanged(decimal subTotal);
        public delegate void DiscountAmountChanged(decimal subTotal);
        public delegate void GrandTotalChanged(decimal grandTotal);
        public delegate void PurchaseOrderReset();
    }
}

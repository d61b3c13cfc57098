/*
 * Shows a restaurant order's sold items and their modifiers in a grid, lets the user pick which
 * lines go on a kitchen order ticket and with what quantity, and hands that choice back as a list.
 * The caller fills RestuOrderId, SoldItems and optionally KOTItemsOld before showing the dialog.
 * Load compares each sold line with its earlier ticket entry to preselect changed lines and work
 * out a ticket quantity. Each grid row keeps its state in tags: the first cell's bool marks
 * selection, the old-quantity cell holds the sold item or modifier, and the row holds its item
 * group, which drives highlighting. Print gathers the selected rows into KOTItemsNew and closes
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public class KOTPrintingOptionsDialog : ThemedForm
    {
        #region ViewModel Members

        /// <summary>
        /// Copied into RestuOrderIdFK of every ticket entry built in btnPrint_Click; it is not used
        /// anywhere else in the dialog.
        /// </summary>
        private string m_RestuOrderId = string.Empty;
        public string RestuOrderId { get { return m_RestuOrderId; } set { m_RestuOrderId = value; } }

        /// <summary>
        /// Item groups in the order they were added to the grid. Each group is a main item row plus
        /// its modifier rows. HighlightRestuSaleOrderItemsGroup uses a group's position in this
        /// list to pick alternating background colours, so the list order must match the row order
        /// in the grid.
        /// </summary>
        private List<RestuSaleOrderItemsGroup> m_RestuOrderItems = new List<RestuSaleOrderItemsGroup>();

        /// <summary>
        /// Input lines of the order. Load reads them sorted by SerialNumber and fills in Item,
        /// ItemCode and ItemName on each element from the item cache, so the caller's objects are
        /// changed in place.
        /// </summary>
        private List<VMRestuOrderItemSold> m_SoldItems;
        public List<VMRestuOrderItemSold> SoldItems
        {
            get { return m_SoldItems; }
            set { m_SoldItems = value; }
        }

        /// <summary>
        /// Entries from an earlier ticket. They are matched case-insensitively on
        /// OrderItemOrModifierIdFK against an item's RestuOrderItemIdPK or a modifier's
        /// RestuOrderItemModifierIdPK. When this is null or empty, every line counts as new and
        /// starts selected.
        /// </summary>
        private List<VMRestuOrderKOTItems> m_KOTItemsOld;
        public List<VMRestuOrderKOTItems> KOTItemsOld
        {
            get { return m_KOTItemsOld; }
            set { m_KOTItemsOld = value; }
        }

        /// <summary>
        /// Output of the dialog. btnPrint_Click replaces it with a fresh list before closing with
        /// OK; after Cancel it keeps whatever value it had before.
        /// </summary>
        private List<VMRestuOrderKOTItems> m_KOTItemsNew;
        public List<VMRestuOrderKOTItems> KOTItemsNew
        {
            get { return m_KOTItemsNew; }
            set { m_KOTItemsNew = value; }
        }
        #endregion

        #region UI Members

        /// <summary>
        /// Column positions. They must match the order in which InitializeComponent adds the
        /// columns and the order in which Load adds cells to each row. Some handlers use the
        /// literal numbers 0 to 4 instead of these names.
        /// </summary>
        public const int COL_INDEX_SEL_ICON = 0;
        public const int COL_INDEX_ITEM_NAME = 1;
        public const int COL_INDEX_OLD_QTY = 2;
        public const int COL_INDEX_NEW_QTY = 3;
        public const int COL_INDEX_KOT_QTY = 4;

        /// <summary>
        /// Fixed widths for the icon and quantity columns. dgvRestuOrder_SizeChanged gives whatever
        /// width is left to the name column.
        /// </summary>
        public const int COL_WIDTH_SEL_ICON = 32;
        public const int COL_WIDTH_OLD_QTY = 100;
        public const int COL_WIDTH_NEW_QTY = 100;
        public const int COL_WIDTH_KOT_QTY = 100;

        public const int ROW_HEIGHT = 36;

        /// <summary>
        /// Win32 message that turns repainting of a window off (wParam 0) or back on (wParam 1). It
        /// is used to batch the many style changes made during highlighting.
        /// </summary>
        private const int WM_SETREDRAW = 11;

        /// <summary>
        /// Background colour for the rows of the active group, followed by the two foreground
        /// colours stored in the Tag of a KOT-quantity cell when the quantity went up or down. The
        /// highlighter reads any Color found in a cell Tag and uses it as that cell's text colour.
        /// </summary>
        private Color m_RowHighlightColor = ColorTranslator.FromHtml("#75C2FF");
        private Color m_QtyIncreaseColor = ColorTranslator.FromHtml("#1BB11B");
        private Color m_QtyDecreaseColor = ColorTranslator.FromHtml("#FF1A1A");

        private Font HeaderFont = new Font("Arial", 13.0F, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font PrimaryCellFont = new Font("Arial", 11.0F, FontStyle.Bold, GraphicsUnit.Point, 0);
        private Font SecondaryCellFont = new Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, 0);

        /// <summary>
        /// Styles built in the constructor. The two header styles become the columns' default cell
        /// styles, and the row default and alternative styles supply the background and text
        /// colours for alternate group shading.
        /// </summary>
        private DataGridViewCellStyle HdrTextDefaultCellStyle;
        private DataGridViewCellStyle HdrNumDefaultCellStyle;

        private DataGridViewCellStyle RowDefaultCellStyle;
        private DataGridViewCellStyle RowAlternativeCellStyle;
        #endregion

        /// <summary>
        /// Sets up the grid's styles. It runs after InitializeComponent, because the dgvRestuOrder
        /// columns only exist once that call has run.
        /// </summary>
        public KOTPrintingOptionsDialog()
        {
            // UI
            CLocale.SetLayout(this);
            // CLocale.SetLayout is applied to the form before the designer builds its controls.
            InitializeComponent();

            HdrTextDefaultCellStyle = new DataGridViewCellStyle();
            HdrTextDefaultCellStyle.Font = HeaderFont;
            HdrTextDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            HdrTextDefaultCellStyle.BackColor = SystemColors.Control;
            HdrTextDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrTextDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            HdrTextDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrTextDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            HdrNumDefaultCellStyle = new DataGridViewCellStyle();
            HdrNumDefaultCellStyle.Font = HeaderFont;
            HdrNumDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            HdrNumDefaultCellStyle.BackColor = SystemColors.Control;
            HdrNumDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            HdrNumDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            HdrNumDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            HdrNumDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            RowDefaultCellStyle = new DataGridViewCellStyle();
            RowDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowDefaultCellStyle.Font = PrimaryCellFont;
            RowDefaultCellStyle.BackColor = SystemColors.ControlLightLight;
            RowDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            RowDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            RowAlternativeCellStyle = new DataGridViewCellStyle();
            RowAlternativeCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowAlternativeCellStyle.Font = PrimaryCellFont;
            RowAlternativeCellStyle.BackColor = Color.Azure;
            RowAlternativeCellStyle.ForeColor = SystemColors.ControlDarkDark;
            RowAlternativeCellStyle.SelectionBackColor = SystemColors.Highlight;
            RowAlternativeCellStyle.SelectionForeColor = SystemColors.HighlightText;
            RowAlternativeCellStyle.WrapMode = DataGridViewTriState.False;

            // Columns get the bold header fonts as their defaults. Load sets a font on every cell
            // it creates, so the rows themselves show PrimaryCellFont or SecondaryCellFont.
            dgvRestuOrder.Columns[COL_INDEX_ITEM_NAME].DefaultCellStyle = HdrTextDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_OLD_QTY].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_NEW_QTY].DefaultCellStyle = HdrNumDefaultCellStyle;
            dgvRestuOrder.Columns[COL_INDEX_KOT_QTY].DefaultCellStyle = HdrNumDefaultCellStyle;

            dgvRestuOrder.Columns[COL_INDEX_ITEM_NAME].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_OLD_QTY].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_OLD_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[COL_INDEX_NEW_QTY].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_NEW_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRestuOrder.Columns[COL_INDEX_KOT_QTY].HeaderCell.Style.Font = HeaderFont;
            dgvRestuOrder.Columns[COL_INDEX_KOT_QTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Replaces the default style assigned by the designer; rows then start with the
            // default background, before any highlighting is done.
            dgvRestuOrder.DefaultCellStyle = RowDefaultCellStyle;
        }

        #region Events

        /// <summary>
        /// Translates the labels and then builds one row per sold item, sorted by SerialNumber.
        /// Each item row is followed by one row per modifier, sorted by SequenceNumber. Each item
        /// row starts a new group in m_RestuOrderItems, and its modifier rows join that group.
        /// Nothing is loaded at design time, or when SoldItems is null or empty.
        /// </summary>
        private void KOTPrintingOptionsDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            // Each toolbar button gets the same localized string as its text and its tooltip. The
            // second argument is the fallback text.
            btnSelectDeselect.Text = btnSelectDeselect.ToolTipText = CLocale.GetTextByName("SELECT", "Select");
            btnSelectAll.Text = btnSelectAll.ToolTipText = CLocale.GetTextByName("SELECT_ALL", "Select All");
            btnAdjustKOTQuantity.Text = btnAdjustKOTQuantity.ToolTipText = CLocale.GetTextByName("QUANTITY", "Quantity");

            dgvRestuOrder.Columns[1].HeaderText = CLocale.GetTextByName("NAME", "Name");
            dgvRestuOrder.Columns[2].HeaderText = CLocale.GetTextByName("OLD_QTY", "Old Qty");
            dgvRestuOrder.Columns[3].HeaderText = CLocale.GetTextByName("NEW_QTY", "New Qty");
            dgvRestuOrder.Columns[4].HeaderText = CLocale.GetTextByName("KOT_QTY", "KOT Qty");

            // A null SoldItems makes the ?. give null, and null > 0 is false, so the whole build
            // is skipped. The same pattern guards KOTItemsOld and ItemModifiers below.
            if (SoldItems?.Count > 0)
            {
                VMRestuOrderKOTItems kotItmOld = null, kotModOld = null;
                List<VMRestuOrderItemSold> lstSoldItems = SoldItems.OrderBy(oi => oi.SerialNumber).ToList();
                if (lstSoldItems?.Count > 0)
                {
                    for (int ii = 0; ii < lstSoldItems.Count; ii++)
                    {
                        // Both matches are reset for every item, so a match found for the previous
                        // item or its modifiers cannot carry over to this one.
                        kotItmOld = null;
                        kotModOld = null;
                        var soldItem = lstSoldItems[ii];

                        // When the cache has no entry for this id, the sold item keeps its own
                        // name and code, and a null item is stored in the name cell's tuple and in
                        // the row group.
                        var item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(soldItem.ItemIdFK);
                        if (item != null)
                        {
                            soldItem.Item = item;
                            soldItem.ItemCode = item.ItemCode;
                            soldItem.ItemName = item.ItemName;
                        }

                        var soldItemRow = new DataGridViewRow();
                        var iStatusCell = new DataGridViewImageCell();
                        if (KOTItemsOld?.Count > 0)
                        {
                            kotItmOld = KOTItemsOld.FirstOrDefault(kotItm => string.Compare(kotItm.OrderItemOrModifierIdFK, soldItem.RestuOrderItemIdPK, true) == 0);
                        }
                        // An item starts selected when it has never been ticketed or its quantity
                        // changed since the last ticket. An unchanged item starts cleared. The Tag
                        // bool is what the other handlers and btnPrint_Click read; the image only
                        // mirrors it.
                        if (kotItmOld == null || kotItmOld.QuantitySold != soldItem.QuantitySold)
                        {
                            iStatusCell.Value = Properties.Resources.ok_24x24;
                            iStatusCell.Tag = true;
                        }
                        else
                        {
                            iStatusCell.Value = Properties.Resources.blank_transparent_16x16;
                            iStatusCell.Tag = false;
                        }
                        soldItemRow.Cells.Add(iStatusCell);

                        var tItemNameCell = new DataGridViewTextBoxCell();
                        tItemNameCell.Value = soldItem.ItemName;
                        tItemNameCell.Style.Font = PrimaryCellFont;
                        tItemNameCell.Tag = new Tuple<enRestuMenuModifiers, VMItem>(enRestuMenuModifiers.ITEM, item);
                        soldItemRow.Cells.Add(tItemNameCell);

                        var tItemQtyOldCell = new DataGridViewTextBoxCell();
                        // The "old" column shows the quantity from the earlier ticket. With no
                        // earlier entry it shows the current quantity, so both quantity columns
                        // match.
                        if (kotItmOld != null)
                        {
                            tItemQtyOldCell.Value = kotItmOld.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                        }
                        else
                        {
                            tItemQtyOldCell.Value = soldItem.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                        }
                        tItemQtyOldCell.Style.Font = PrimaryCellFont;
                        tItemQtyOldCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        soldItemRow.Cells.Add(tItemQtyOldCell);

                        var tItemQtyNewCell = new DataGridViewTextBoxCell();
                        tItemQtyNewCell.Value = soldItem.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                        tItemQtyNewCell.Style.Font = PrimaryCellFont;
                        tItemQtyNewCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        soldItemRow.Cells.Add(tItemQtyNewCell);

                        // Ticket quantity. If the quantity went up, only the extra amount is sent:
                        // old 2, new 5 gives 3, shown green. If it went down, the full new
                        // quantity is sent: old 5, new 2 gives 2, shown red. If it is unchanged,
                        // or was never ticketed, the current quantity is used with no colour tag.
                        var tItemQtyKOTCell = new DataGridViewTextBoxCell();
                        if (kotItmOld != null)
                        {
                            tItemQtyKOTCell.Value = kotItmOld.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                            if (soldItem.QuantitySold - kotItmOld.QuantitySold > 0.0m)
                            {
                                tItemQtyKOTCell.Value = (soldItem.QuantitySold - kotItmOld.QuantitySold).FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                tItemQtyKOTCell.Tag = m_QtyIncreaseColor;
                            }
                            else if (soldItem.QuantitySold - kotItmOld.QuantitySold < 0.0m)
                            {
                                tItemQtyKOTCell.Value = soldItem.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                tItemQtyKOTCell.Tag = m_QtyDecreaseColor;
                            }
                            else
                            {
                                tItemQtyKOTCell.Value = soldItem.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                            }
                        }
                        else
                        {
                            tItemQtyKOTCell.Value = soldItem.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                        }
                        tItemQtyKOTCell.Style.Font = PrimaryCellFont;
                        tItemQtyKOTCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        soldItemRow.Cells.Add(tItemQtyKOTCell);

                        // The group is created with only its main row. Modifier rows are added to
                        // ModifierItemRows below, and the group's StartIndex and EndIndex are what
                        // the highlighter later walks.
                        var rowItemInfo = new RestuSaleOrderItemsGroup() { Item = item, MainItemRow = soldItemRow };
                        dgvRestuOrder.Rows.Add(soldItemRow);
                        soldItemRow.Height = ROW_HEIGHT;
                        // Making this row current is needed: the modifier rows below are inserted
                        // at CurrentRow.Index + 1, so each one lands right after the row added
                        // before it.
                        dgvRestuOrder.CurrentCell = tItemNameCell;
                        soldItemRow.Tag = rowItemInfo;
                        // The old-quantity cell's Tag carries the sold item.
                        // btnAdjustKOTQuantity_Click and btnPrint_Click use it to tell item rows
                        // from modifier rows.
                        soldItemRow.Cells[2].Tag = soldItem;
                        m_RestuOrderItems.Add(rowItemInfo);
                        // Called with no selected index, so every row of the group so far is
                        // highlighted and every other group is shaded by its position.
                        HighlightRestuSaleOrderItemsGroup(soldItemRow);

                        if (soldItem.ItemModifiers?.Count > 0)
                        {
                            var lstModifiers = soldItem.ItemModifiers.OrderBy(oim => oim.SequenceNumber).ToList();
                            for (int jj = 0; jj < lstModifiers.Count; jj++)
                            {
                                var vmModifier = lstModifiers[jj];
                                // ModifierType is stored as an int and cast to the enum. Its name
                                // is used as a text prefix and decides how the row is shown.
                                enRestuMenuModifiers modifierType = (enRestuMenuModifiers)vmModifier.ModifierType;
                                item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(vmModifier.ItemIdFK);
                                if (item != null)
                                {
                                    vmModifier.Item = item;
                                    vmModifier.ItemCode = item.ItemCode;
                                    vmModifier.ItemName = item.ItemName;
                                }

                                soldItemRow = new DataGridViewRow();
                                iStatusCell = new DataGridViewImageCell();
                                if (KOTItemsOld?.Count > 0)
                                {
                                    kotModOld = KOTItemsOld.FirstOrDefault(kotItm => string.Compare(kotItm.OrderItemOrModifierIdFK, vmModifier.RestuOrderItemModifierIdPK, true) == 0);
                                }
                                // Unlike item rows, a modifier starts selected only when it has no
                                // earlier ticket entry. A quantity change alone does not preselect
                                // it.
                                if (kotModOld == null)
                                {
                                    iStatusCell.Value = Properties.Resources.ok_24x24;
                                    iStatusCell.Tag = true;
                                }
                                else
                                {
                                    iStatusCell.Value = Properties.Resources.blank_transparent_16x16;
                                    iStatusCell.Tag = false;
                                }
                                soldItemRow.Cells.Add(iStatusCell);

                                tItemNameCell = new DataGridViewTextBoxCell();
                                // Modifier names are indented with five spaces and prefixed by the
                                // type name, for example "     MOD Name". OPT modifiers get the
                                // indent without the prefix.
                                tItemNameCell.Value = string.Format("     {0} {1}", modifierType.ToString(), vmModifier.ItemName);
                                if (modifierType == enRestuMenuModifiers.OPT)
                                {
                                    tItemNameCell.Value = "     " + vmModifier.ItemName;
                                }
                                tItemNameCell.Style.Font = SecondaryCellFont;
                                tItemNameCell.Tag = new Tuple<enRestuMenuModifiers, VMItem>(modifierType, item);
                                soldItemRow.Cells.Add(tItemNameCell);

                                tItemQtyOldCell = new DataGridViewTextBoxCell();
                                tItemQtyOldCell.Value = vmModifier.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                if (kotModOld != null)
                                {
                                    tItemQtyOldCell.Value = kotModOld.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                }
                                // MOD rows show no quantities at all: the old, new and ticket
                                // cells are blanked. So a MOD row's ticket quantity is parsed from
                                // an empty string in btnPrint_Click and in
                                // btnAdjustKOTQuantity_Click.
                                if (modifierType == enRestuMenuModifiers.MOD)
                                {
                                    tItemQtyOldCell.Value = "";
                                }
                                tItemQtyOldCell.Style.Font = SecondaryCellFont;
                                tItemQtyOldCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                soldItemRow.Cells.Add(tItemQtyOldCell);

                                tItemQtyNewCell = new DataGridViewTextBoxCell();
                                tItemQtyNewCell.Value = vmModifier.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                if (modifierType == enRestuMenuModifiers.MOD)
                                {
                                    tItemQtyNewCell.Value = "";
                                }
                                tItemQtyNewCell.Style.Font = SecondaryCellFont;
                                tItemQtyNewCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                soldItemRow.Cells.Add(tItemQtyNewCell);

                                tItemQtyKOTCell = new DataGridViewTextBoxCell();
                                // Same ticket-quantity rules as for items: send the increase alone
                                // in green, send the new total in red when it drops, otherwise
                                // send the current quantity. A MOD row then overrides the result
                                // with an empty string.
                                tItemQtyKOTCell.Value = vmModifier.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                if (kotModOld != null)
                                {
                                    tItemQtyKOTCell.Value = kotModOld.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                    if (vmModifier.QuantitySold - kotModOld.QuantitySold > 0.0m)
                                    {
                                        tItemQtyKOTCell.Value = (vmModifier.QuantitySold - kotModOld.QuantitySold).FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                        tItemQtyKOTCell.Tag = m_QtyIncreaseColor;
                                    }
                                    else if (vmModifier.QuantitySold - kotModOld.QuantitySold < 0.0m)
                                    {
                                        tItemQtyKOTCell.Value = vmModifier.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                        tItemQtyKOTCell.Tag = m_QtyDecreaseColor;
                                    }
                                    else
                                    {
                                        tItemQtyKOTCell.Value = vmModifier.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                    }
                                }
                                else
                                {
                                    tItemQtyKOTCell.Value = vmModifier.QuantitySold.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                                }
                                if (modifierType == enRestuMenuModifiers.MOD)
                                {
                                    tItemQtyKOTCell.Value = "";
                                }
                                tItemQtyKOTCell.Style.Font = SecondaryCellFont;
                                tItemQtyKOTCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                soldItemRow.Cells.Add(tItemQtyKOTCell);

                                // CurrentRow is the row added just before this one, the main row
                                // or the previous modifier, so the modifiers keep their sequence
                                // order under their item.
                                int rowIndex = dgvRestuOrder.CurrentRow.Index + 1;
                                dgvRestuOrder.Rows.Insert(rowIndex, soldItemRow);
                                rowItemInfo.ModifierItemRows.Add(soldItemRow);
                                soldItemRow.Height = ROW_HEIGHT;
                                dgvRestuOrder.CurrentCell = tItemNameCell;
                                soldItemRow.Tag = rowItemInfo;
                                // COL_INDEX_OLD_QTY is the same cell as Cells[2] used for item
                                // rows, so both row kinds carry their view model in the same
                                // place.
                                soldItemRow.Cells[COL_INDEX_OLD_QTY].Tag = vmModifier;
                                HighlightRestuSaleOrderItemsGroup(soldItemRow);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the icon and quantity columns at fixed widths and gives the rest to the name
        /// column. With a grid 630 pixels wide, the name column gets 630 - 32 - 100 - 100 - 100 - 3
        /// = 295.
        /// </summary>
        private void dgvRestuOrder_SizeChanged(object sender, EventArgs e)
        {
            dgvRestuOrder.Columns[0].Width = COL_WIDTH_SEL_ICON;
            dgvRestuOrder.Columns[2].Width = COL_WIDTH_OLD_QTY;
            dgvRestuOrder.Columns[3].Width = COL_WIDTH_NEW_QTY;
            dgvRestuOrder.Columns[4].Width = COL_WIDTH_KOT_QTY;
            dgvRestuOrder.Columns[1].Width = dgvRestuOrder.Width - COL_WIDTH_SEL_ICON - COL_WIDTH_OLD_QTY - COL_WIDTH_NEW_QTY - COL_WIDTH_KOT_QTY - 3;
        }

        /// <summary>
        /// Flips the selection flag of the current row only. Other rows in the same group are left
        /// as they are.
        /// </summary>
        private void btnSelectDeselect_Click(object sender, EventArgs e)
        {
            var currentRow = dgvRestuOrder.CurrentRow;
            if (currentRow != null)
            {
                // A Tag that is missing or not a bool counts as not selected, so clicking such a
                // row selects it.
                if (currentRow.Cells[0].Tag is bool && (bool)currentRow.Cells[0].Tag)
                {
                    currentRow.Cells[0].Value = Properties.Resources.blank_transparent_16x16;
                    currentRow.Cells[0].Tag = false;
                }
                else
                {
                    currentRow.Cells[0].Value = Properties.Resources.ok_24x24;
                    currentRow.Cells[0].Tag = true;
                }
            }
        }

        /// <summary>
        /// Works as a toggle for the whole grid: if at least one row is selected, all rows are
        /// cleared; only when none are selected are all rows selected.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            bool hasSelections = false;
            foreach (DataGridViewRow row in dgvRestuOrder.Rows)
            {
                if (row.Cells[0].Tag is bool && (bool)row.Cells[0].Tag)
                {
                    hasSelections = true;
                    break;
                }
            }

            if (hasSelections)
            {
                foreach (DataGridViewRow row in dgvRestuOrder.Rows)
                {
                    row.Cells[0].Value = Properties.Resources.blank_transparent_16x16;
                    row.Cells[0].Tag = false;
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgvRestuOrder.Rows)
                {
                    row.Cells[0].Value = Properties.Resources.ok_24x24;
                    row.Cells[0].Tag = true;
                }
            }
        }

        /// <summary>
        /// Lets the user type a new ticket quantity for the current row on a number pad. Lowering
        /// the value can require a supervisor override. Rows with neither an item nor a modifier in
        /// their Tag are ignored, and so are modifiers of type MOD or ITEM.
        /// </summary>
        private void btnAdjustKOTQuantity_Click(object sender, EventArgs e)
        {
            if (dgvRestuOrder.CurrentRow == null) return;

            var currentRow = dgvRestuOrder.CurrentRow;
            var soldItem = currentRow.Cells[2].Tag as VMRestuOrderItemSold;
            var modifier = currentRow.Cells[2].Tag as VMRestuOrderItemModifierSold;
            if (soldItem == null && modifier == null) return;

            // The starting value is parsed from the ticket cell's displayed text, with 0.0 passed
            // as the fallback argument. This is also the value that a lower entry is compared
            // with.
            decimal currQuantity = currentRow.Cells[COL_INDEX_KOT_QTY].Value.ToDecimal(0.0m).Value;
            using (var frmNumPad = new QuantityNumPadDialog { _Quantity = currQuantity, _DecimalPlaces = CLocale.DigitsAfterDecimalInQuantity })
            {
                if (frmNumPad.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    decimal newQuanity = frmNumPad._Quantity;

                    // The override is only asked for when the new value is below the value
                    // currently shown, and only when the runtime setting requires it. Any return
                    // code other than 0 leaves the row unchanged.
                    if (newQuanity < currQuantity)
                    {
                        if (CRuntimeSettings.OnReduceRestuItemQuantitySupervisorOverrideRequired)
                        {
                            enReturnCode constPermEditSalePrice = CUserAuth.RestuOrderItemSupervisorOverride(FindForm(), true);
                            if (constPermEditSalePrice != 0) return;
                        }
                    }
                    // Setting a quantity also selects the row, because an edited line is meant to
                    // be printed. The colour Tag from Load stays on the cell, so the text keeps
                    // its earlier green or red colour.
                    if (soldItem != null)
                    {
                        currentRow.Cells[COL_INDEX_KOT_QTY].Value = newQuanity.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                        currentRow.Cells[0].Value = Properties.Resources.ok_24x24;
                        currentRow.Cells[0].Tag = true;
                        return;
                    }
                    else if (modifier != null)
                    {
                        // MOD and ITEM modifiers cannot be edited. For them the dialog closes
                        // without any change to the row or its selection.
                        if (modifier.ModifierType != (int)enRestuMenuModifiers.MOD && modifier.ModifierType != (int)enRestuMenuModifiers.ITEM)
                        {
                            currentRow.Cells[COL_INDEX_KOT_QTY].Value = newQuanity.FormatNumber(CLocale.DigitsAfterDecimalInQuantity);
                            currentRow.Cells[0].Value = Properties.Resources.ok_24x24;
                            currentRow.Cells[0].Tag = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles clicks on the grid. It selects the clicked row, highlights that row's group, and
        /// then acts on the column: the icon column toggles selection, and the ticket-quantity
        /// column opens the quantity editor. Clicks outside a data cell, such as on a header, do
        /// nothing.
        /// </summary>
        private void dgvRestuOrder_MouseDown(object sender, MouseEventArgs e)
        {
            // Get the HitTest information
            var hitTest = dgvRestuOrder.HitTest(e.X, e.Y);

            // Fast Return Clause
            if ((hitTest.Type != DataGridViewHitTestType.Cell) || (hitTest.RowIndex < 0)) return;

            DataGridViewRow row = dgvRestuOrder.Rows[hitTest.RowIndex];
            // Moving the current cell to the name column first means the toggle and the quantity
            // editor below act on the clicked row rather than the previous one.
            dgvRestuOrder.CurrentCell = row.Cells[COL_INDEX_ITEM_NAME];
            row.Selected = true;

            // The clicked row's index is passed so that row is left to the grid's own selection
            // colours, while the rest of its group gets the highlight background.
            HighlightRestuSaleOrderItemsGroup(row, hitTest.RowIndex);

            if (hitTest.ColumnIndex == COL_INDEX_SEL_ICON)
            {
                if (row.Cells[0].Tag is bool && (bool)row.Cells[0].Tag)
                {
                    row.Cells[0].Value = Properties.Resources.blank_transparent_16x16;
                    row.Cells[0].Tag = false;
                }
                else
                {
                    row.Cells[0].Value = Properties.Resources.ok_24x24;
                    row.Cells[0].Tag = true;
                }
            }
            else if (hitTest.ColumnIndex == COL_INDEX_KOT_QTY)
            {
                btnAdjustKOTQuantity_Click(dgvRestuOrder, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Repaints every group. The group of _Row gets the highlight background, except the row at
        /// _SelectedRowIndex. Other groups alternate between the default and alternative
        /// backgrounds by their position in m_RestuOrderItems. Rows without a group Tag are
        /// ignored.
        /// </summary>
        private void HighlightRestuSaleOrderItemsGroup(DataGridViewRow _Row, int _SelectedRowIndex = -1)
        {
            if (_Row == null) return;

            var rowItemInfo = _Row.Tag as RestuSaleOrderItemsGroup;
            if (rowItemInfo == null) return;

            try
            {
                // Repainting is switched off while the styles of many cells change and switched
                // back on in the finally block, so a failure part way through cannot leave the
                // grid frozen.
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, WM_SETREDRAW, 0, 0);

                DataGridViewCellCollection cells = null;
                var rows = dgvRestuOrder.Rows;
                int iColCount = dgvRestuOrder.Columns.Count;
                int iRowCount = rows.Count;

                // The highlight range comes from the group's own StartIndex and EndIndex, which
                // must point at valid rows of dgvRestuOrder, or the indexer throws.
                int iStartIndex = rowItemInfo.StartIndex;
                int iEndIndex = rowItemInfo.EndIndex;

                for (int ii = 0, rowCount = m_RestuOrderItems.Count; ii < rowCount; ii++)
                {
                    var row = m_RestuOrderItems[ii];
                    if (row == rowItemInfo)
                    {
                        for (int i = iStartIndex; i <= iEndIndex; i++)
                        {
                            cells = dgvRestuOrder.Rows[i].Cells;
                            if (i >= iStartIndex && i <= iEndIndex && i != _SelectedRowIndex)
                            {

                                for (int j = 0; j < iColCount; j++)
                                {
                                    cells[j].Style.BackColor = m_RowHighlightColor;
                                    // A Color in the cell Tag wins over the default text colour,
                                    // so the green or red ticket quantities keep their colour
                                    // whether or not the row is highlighted.
                                    if (cells[j].Tag is Color)
                                        cells[j].Style.ForeColor = (Color)cells[j].Tag;
                                    else
                                        cells[j].Style.ForeColor = SystemColors.HighlightText;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Shading is chosen by group index and not by grid row, so all rows of one
                        // group share one background: even positions (0, 2, ...) use the default
                        // style and odd positions use the alternative.
                        if (ii % 2 == 0)
                        {
                            int rowStartIndex = row.StartIndex;
                            int rowEndIndex = row.EndIndex;
                            for (int i = rowStartIndex; i <= rowEndIndex; i++)
                            {
                                cells = dgvRestuOrder.Rows[i].Cells;
                                for (int j = 0; j < iColCount; j++)
                                {
                                    cells[j].Style.BackColor = RowDefaultCellStyle.BackColor;
                                    if (cells[j].Tag is Color)
                                        cells[j].Style.ForeColor = (Color)cells[j].Tag;
                                    else
                                        cells[j].Style.ForeColor = RowDefaultCellStyle.ForeColor;
                                }
                            }
                        }
                        else
                        {
                            int rowStartIndex = row.StartIndex;
                            int rowEndIndex = row.EndIndex;
                            for (int i = rowStartIndex; i <= rowEndIndex; i++)
                            {
                                cells = dgvRestuOrder.Rows[i].Cells;
                                for (int j = 0; j < iColCount; j++)
                                {
                                    cells[j].Style.BackColor = RowAlternativeCellStyle.BackColor;
                                    if (cells[j].Tag is Color)
                                        cells[j].Style.ForeColor = (Color)cells[j].Tag;
                                    else
                                        cells[j].Style.ForeColor = RowAlternativeCellStyle.ForeColor;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, WM_SETREDRAW, 1, 0);
                // Refresh forces one repaint of everything that changed while drawing was off.
                dgvRestuOrder.Refresh();
            }
        }

        /// <summary>
        /// Builds the ticket list from every row whose selection flag is true, using the quantity
        /// shown in its ticket cell. Item rows give entries keyed by RestuOrderItemIdPK; modifier
        /// rows give entries keyed by RestuOrderItemModifierIdPK that also carry ModifierType.
        /// Setting DialogResult closes the modal dialog, so the caller should read KOTItemsNew only
        /// after an OK result.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            m_KOTItemsNew = new List<VMRestuOrderKOTItems>();
            VMRestuOrderKOTItems kotItmNew = null;
            VMRestuOrderItemSold soldItem = null;
            VMRestuOrderItemModifierSold modifier = null;
            foreach (DataGridViewRow row in dgvRestuOrder.Rows)
            {
                if (row.Cells[0].Tag is bool && (bool)row.Cells[0].Tag)
                {
                    // Item and modifier are both read from the same Tag with as, so only the one
                    // that matches the object's type is non-null; rows whose Tag is neither are
                    // skipped even when selected.
                    soldItem = row.Cells[2].Tag as VMRestuOrderItemSold;
                    modifier = row.Cells[2].Tag as VMRestuOrderItemModifierSold;
                    if (soldItem != null)
                    {
                        kotItmNew = new VMRestuOrderKOTItems()
                        {
                            RestuOrderIdFK = RestuOrderId,
                            OrderItemOrModifierIdFK = soldItem.RestuOrderItemIdPK,
                            ItemIdFK = soldItem.ItemIdFK,
                            QuantitySold = row.Cells[COL_INDEX_KOT_QTY].Value.ToDecimal(0.0m).Value
                        };
                        m_KOTItemsNew.Add(kotItmNew);
                    }
                    else if (modifier != null)
                    {
                        kotItmNew = new VMRestuOrderKOTItems()
                        {
                            RestuOrderIdFK = RestuOrderId,
                            OrderItemOrModifierIdFK = modifier.RestuOrderItemModifierIdPK,
                            ItemIdFK = modifier.ItemIdFK,
                            ModifierType = modifier.ModifierType,
                            QuantitySold = row.Cells[COL_INDEX_KOT_QTY].Value.ToDecimal(0.0m).Value
                        };
                        m_KOTItemsNew.Add(kotItmNew);
                    }
                }
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel leaves KOTItemsNew as it was, so callers must check the result before using it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) { DialogResult = DialogResult.Cancel; }

        /// <summary>
        /// Frees the designer's component container along with the form. The fonts created in the
        /// field initializers are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Controls created by InitializeComponent. The five grid columns, from PREP_INSTR to
        /// colPrintQuantity, are added in the order that the COL_INDEX constants assume.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnPrint;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.PanelEx pnlBodyWrapper;
        private System.Windows.Forms.TableLayoutPanel tblBodyLayout;
        private System.Windows.Forms.DataGridView dgvRestuOrder;
        private System.Windows.Forms.DataGridViewImageColumn PREP_INSTR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOldQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNewQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintQuantity;
        private System.Windows.Forms.ToolStrip ctrlToolbar;
        private System.Windows.Forms.ToolStripButton btnSelectDeselect;
        private System.Windows.Forms.ToolStripButton btnSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnAdjustKOTQuantity;

        /// <summary>
        /// Builds the layout: a heading row, a body with a toolbar above a read-only,
        /// full-row-select grid, and a bottom row holding Print and Cancel. It also wires the
        /// click, size, mouse and load handlers. The header texts and button captions set here are
        /// placeholder keys, replaced at load time by localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.btnPrint = new ElteRio.Windows.ButtonEx();
            this.pnlBodyWrapper = new ElteRio.Windows.PanelEx();
            this.tblBodyLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dgvRestuOrder = new System.Windows.Forms.DataGridView();
            this.PREP_INSTR = new System.Windows.Forms.DataGridViewImageColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOldQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNewQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrintQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrlToolbar = new System.Windows.Forms.ToolStrip();
            this.btnSelectDeselect = new System.Windows.Forms.ToolStripButton();
            this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdjustKOTQuantity = new System.Windows.Forms.ToolStripButton();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlBodyWrapper.SuspendLayout();
            this.tblBodyLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRestuOrder)).BeginInit();
            this.ctrlToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.pnlBodyWrapper, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(648, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(648, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "KITCHEN_ORDER";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Controls.Add(this.btnPrint, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(648, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnCancel.Location = new System.Drawing.Point(327, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.DisplayText = "";
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnPrint.Location = new System.Drawing.Point(202, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(119, 34);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pnlBodyWrapper
            // 
            this.pnlBodyWrapper.Controls.Add(this.tblBodyLayout);
            this.pnlBodyWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBodyWrapper.Location = new System.Drawing.Point(2, 32);
            this.pnlBodyWrapper.Margin = new System.Windows.Forms.Padding(2);
            this.pnlBodyWrapper.Name = "pnlBodyWrapper";
            this.pnlBodyWrapper.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBodyWrapper.Size = new System.Drawing.Size(644, 501);
            this.pnlBodyWrapper.TabIndex = 2;
            // 
            // tblBodyLayout
            // 
            this.tblBodyLayout.ColumnCount = 1;
            this.tblBodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBodyLayout.Controls.Add(this.dgvRestuOrder, 0, 1);
            this.tblBodyLayout.Controls.Add(this.ctrlToolbar, 0, 0);
            this.tblBodyLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBodyLayout.Location = new System.Drawing.Point(3, 3);
            this.tblBodyLayout.Margin = new System.Windows.Forms.Padding(0);
            this.tblBodyLayout.Name = "tblBodyLayout";
            this.tblBodyLayout.RowCount = 2;
            this.tblBodyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tblBodyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBodyLayout.Size = new System.Drawing.Size(638, 495);
            this.tblBodyLayout.TabIndex = 0;
            // 
            // dgvRestuOrder
            // 
            this.dgvRestuOrder.AllowUserToAddRows = false;
            this.dgvRestuOrder.AllowUserToDeleteRows = false;
            this.dgvRestuOrder.AllowUserToResizeColumns = false;
            this.dgvRestuOrder.AllowUserToResizeRows = false;
            this.dgvRestuOrder.BackgroundColor = System.Drawing.Color.White;
            this.dgvRestuOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRestuOrder.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvRestuOrder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRestuOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRestuOrder.ColumnHeadersHeight = 26;
            this.dgvRestuOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PREP_INSTR,
            this.colItemName,
            this.colOldQuantity,
            this.colNewQuantity,
            this.colPrintQuantity});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRestuOrder.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRestuOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRestuOrder.Location = new System.Drawing.Point(4, 49);
            this.dgvRestuOrder.Margin = new System.Windows.Forms.Padding(4);
            this.dgvRestuOrder.MultiSelect = false;
            this.dgvRestuOrder.Name = "dgvRestuOrder";
            this.dgvRestuOrder.ReadOnly = true;
            this.dgvRestuOrder.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvRestuOrder.RowHeadersVisible = false;
            this.dgvRestuOrder.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvRestuOrder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRestuOrder.Size = new System.Drawing.Size(630, 442);
            this.dgvRestuOrder.TabIndex = 1;
            this.dgvRestuOrder.SizeChanged += new System.EventHandler(this.dgvRestuOrder_SizeChanged);
            this.dgvRestuOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvRestuOrder_MouseDown);
            // 
            // PREP_INSTR
            // 
            this.PREP_INSTR.FillWeight = 32F;
            this.PREP_INSTR.Frozen = true;
            this.PREP_INSTR.HeaderText = "";
            this.PREP_INSTR.MinimumWidth = 32;
            this.PREP_INSTR.Name = "PREP_INSTR";
            this.PREP_INSTR.ReadOnly = true;
            this.PREP_INSTR.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PREP_INSTR.Width = 32;
            // 
            // colItemName
            // 
            this.colItemName.Frozen = true;
            this.colItemName.HeaderText = "NAME";
            this.colItemName.MinimumWidth = 100;
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colItemName.Width = 290;
            // 
            // colOldQuantity
            // 
            this.colOldQuantity.HeaderText = "OLD_QTY";
            this.colOldQuantity.MinimumWidth = 50;
            this.colOldQuantity.Name = "colOldQuantity";
            this.colOldQuantity.ReadOnly = true;
            this.colOldQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNewQuantity
            // 
            this.colNewQuantity.HeaderText = "NEW_QTY";
            this.colNewQuantity.MinimumWidth = 50;
            this.colNewQuantity.Name = "colNewQuantity";
            this.colNewQuantity.ReadOnly = true;
            this.colNewQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrintQuantity
            // 
            this.colPrintQuantity.HeaderText = "PRNT_QTY";
            this.colPrintQuantity.MinimumWidth = 50;
            this.colPrintQuantity.Name = "colPrintQuantity";
            this.colPrintQuantity.ReadOnly = true;
            this.colPrintQuantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ctrlToolbar
            // 
            this.ctrlToolbar.AutoSize = false;
            this.ctrlToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelectDeselect,
            this.btnSelectAll,
            this.toolStripSeparator1,
            this.btnAdjustKOTQuantity});
            this.ctrlToolbar.Location = new System.Drawing.Point(0, 0);
            this.ctrlToolbar.Name = "ctrlToolbar";
            this.ctrlToolbar.Size = new System.Drawing.Size(638, 45);
            this.ctrlToolbar.TabIndex = 2;
            this.ctrlToolbar.Text = "toolStrip1";
            // 
            // btnSelectDeselect
            // 
            this.btnSelectDeselect.AutoSize = false;
            this.btnSelectDeselect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectDeselect.Image = global::ElteRio.LinkedPOS.Properties.Resources.ok_24x24;
            this.btnSelectDeselect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSelectDeselect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectDeselect.Name = "btnSelectDeselect";
            this.btnSelectDeselect.Size = new System.Drawing.Size(50, 40);
            this.btnSelectDeselect.Text = "SELECT";
            this.btnSelectDeselect.Click += new System.EventHandler(this.btnSelectDeselect_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoSize = false;
            this.btnSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSelectAll.Image = global::ElteRio.LinkedPOS.Properties.Resources.select_all_24x24;
            this.btnSelectAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(50, 40);
            this.btnSelectAll.Text = "SELECT_ALL";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 45);
            // 
            // btnAdjustKOTQuantity
            // 
            this.btnAdjustKOTQuantity.AutoSize = false;
            this.btnAdjustKOTQuantity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdjustKOTQuantity.Image = global::ElteRio.LinkedPOS.Properties.Resources.num_pad_32x32;
            this.btnAdjustKOTQuantity.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAdjustKOTQuantity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdjustKOTQuantity.Name = "btnAdjustKOTQuantity";
            this.btnAdjustKOTQuantity.Size = new System.Drawing.Size(50, 40);
            this.btnAdjustKOTQuantity.Text = "QUANTITY";
            this.btnAdjustKOTQuantity.Click += new System.EventHandler(this.btnAdjustKOTQuantity_Click);
            // 
            // KOTPrintingOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(650, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KOTPrintingOptionsDialog";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KITCHEN_ORDER";
            this.Load += new System.EventHandler(this.KOTPrintingOptionsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlBodyWrapper.ResumeLayout(false);
            this.tblBodyLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRestuOrder)).EndInit();
            this.ctrlToolbar.ResumeLayout(false);
            this.ctrlToolbar.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

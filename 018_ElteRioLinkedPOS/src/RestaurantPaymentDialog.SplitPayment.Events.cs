/*
 * Moves restaurant order items between the order grid and the split-payment tabs, keeping the
 * order-side amounts and the split entries in step. Adding takes the current grid row's item (or
 * its group's main item) with its modifiers and builds a split entry. If the item's sold quantity
 * is at most its selling unit, the whole group leaves the grid and its amounts are zeroed;
 * otherwise one selling unit is carved off proportionally. Deleting a split entry adds its amounts
 * back and re-adds the rows when the group had been removed. m_RestuOrderItemGroups tracks the
 * groups shown in the grid, and the highlight routine repaints them by their position in that
 * list.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace ElteRio.LinkedPOS
{
    public partial class RestaurantPaymentDialog : ThemedForm
    {
        #region Events

        /// <summary>
        /// Splits the selected order item into the split payment of the selected tab, either moving
        /// it whole or taking one selling unit from it.
        /// </summary>
        private void btnAddToItemSplitPayment_Click(object sender, EventArgs e)
        {
            // Without a selected tab there is no split payment to add to, so nothing changes.
            if(ctrlTabSplittedPayments.SelectedTab == null) { return; }

            // With no current row the button is disabled as well as ignored, so it cannot be
            // pressed again until the state changes elsewhere.
            if(dgvRestuOrder.CurrentRow == null)
            {
                btnAddToItemSplitPayment.Enabled = false;
                return;
            }

            // The selected tab page is the key into m_ItemsSplitControlsList, which holds the
            // split-payment control shown on that tab.
            SplitPaymentControl SplittedOrder = m_ItemsSplitControlsList[ctrlTabSplittedPayments.SelectedTab];

            // A paid split is rejected with a localized message before anything is copied or taken
            // from the order.
            if(SplittedOrder.IsPaid)
            {
                Msg.Err(CLocale.GetTextByName("ERR_ALREADY_PAID_CANNOT_MODIFY", "Already paid. Cannot be modified."));
                return;
            }

 
            // The sold item is read from the Tag of the row's second cell, and the group from the
            // row's own Tag.
            VMRestuOrderItemSold itemSold = dgvRestuOrder.CurrentRow.Cells[1].Tag as VMRestuOrderItemSold;
            RestuSaleOrderItemsGroup itemSoldGrp = dgvRestuOrder.CurrentRow.Tag as RestuSaleOrderItemsGroup;

            // When the row carries a group, the group's main item row takes priority over the
            // clicked row's cell, so the parent item is split.
            if(itemSoldGrp != null) { itemSold = itemSoldGrp.MainItemRow.Cells[1].Tag as VMRestuOrderItemSold; }
            if(itemSold == null) { return; }

            // The split entry starts with the full sold quantity and amounts. The whole-move
            // branch keeps these values, and the partial branch overwrites them with one unit's
            // share.
            VMRestuOrderPaymentSplitItems splittedItem = new VMRestuOrderPaymentSplitItems()
            {
                RestuOrderPaymentSplitItemId = Guid.NewGuid().ToString(),
                
                RestuOrderIdFK = _RestuOrderId,
                RestuOrderItemIdFK = itemSold.RestuOrderItemIdPK,
                    
                ItemIdFK = itemSold.ItemIdFK,
                ItemName = itemSold.ItemName,

                QuantitySold = itemSold.QuantitySold,
                QuantitySplit = itemSold.QuantitySold,

                SplitQuantitySubTotal = itemSold.ItemSubTotal,
                SplitQuantityDiscount = itemSold.ItemTotalDiscount,
                SplitQuantityTaxableSubTot = itemSold.ItemTaxableSubTotal,
                SplitQuantityTax = itemSold.ItemTotalTax,
                SplitQuantityTotal = itemSold.ItemTotal
            };

            // Each modifier gets its own split entry with a fresh id. RestuOrderItemModifierIdFK
            // records which sold modifier it came from, and the later loops and the delete handler
            // match on that id.
            if(itemSold.ItemModifiers != null && itemSold.ItemModifiers.Count > 0)
            {
                foreach(VMRestuOrderItemModifierSold itemModSold in itemSold.ItemModifiers)
                {
                    splittedItem.ItemModifiers.Add(new VMRestuOrderPaymentSplitItems()
                    {
                        RestuOrderPaymentSplitItemId = Guid.NewGuid().ToString(),

                        RestuOrderIdFK = _RestuOrderId,
                        RestuOrderItemIdFK = itemSold.RestuOrderItemIdPK,
                        RestuOrderItemModifierIdFK = itemModSold.RestuOrderItemModifierIdPK,

                        ItemIdFK = itemModSold.ItemIdFK,
                        ItemName = itemModSold.ItemName,

                        QuantitySold = itemModSold.QuantitySold,
                        QuantitySplit = itemModSold.QuantitySold,

                        SplitQuantitySubTotal = itemModSold.ItemSubTotal,
                        SplitQuantityDiscount = itemModSold.ItemTotalDiscount,
                        SplitQuantityTaxableSubTot = itemModSold.ItemTaxableSubTotal,
                        SplitQuantityTax = itemModSold.ItemTotalTax,
                        SplitQuantityTotal = itemModSold.ItemTotal
                    });
                }
            }

            // A quantity no larger than one selling unit is moved whole. For example, a sold
            // quantity of 1 with a selling unit of 1 takes this branch, and 3 with a unit of 1
            // takes the partial branch.
            if(itemSold.QuantitySold <= itemSold.Item.DefaultSellingQuantity)
            {
                // In this branch the split control receives the entry before the rows leave the
                // grid. The entry's amounts are decimals already copied, so zeroing the sold item
                // below does not change them.
                SplittedOrder.AddSoldItem(itemSoldGrp, splittedItem);

                // The main row and every modifier row of the group are removed, so nothing of the
                // moved item stays visible in the order grid.
                dgvRestuOrder.Rows.Remove(itemSoldGrp.MainItemRow);
                
                int cnt = itemSoldGrp.ModifierItemRows.Count;
                for(int i = 0; i < cnt; i++)
                {
                    dgvRestuOrder.Rows.Remove(itemSoldGrp.ModifierItemRows[i]);
                }

                // Dropping the group from m_RestuOrderItemGroups is what tells the delete handler
                // to put its rows back into the grid.
                m_RestuOrderItemGroups.Remove(itemSoldGrp);

                // The order-side amounts are zeroed rather than discarded, so adding the split
                // entry's amounts back on delete restores the original figures. For example, 0 + 3
                // gives 3.
                itemSold.QuantitySold = 0;
                itemSold.ItemSubTotal = 0;
                itemSold.ItemTotalDiscount = 0;
                itemSold.ItemTaxableSubTotal = 0;
                itemSold.ItemTotalTax = 0;
                itemSold.ItemTotal = 0;

                // Each order-side modifier is found by a case-insensitive match between its id and
                // the split modifier's source id, then zeroed like its parent.
                if(splittedItem.ItemModifiers != null && splittedItem.ItemModifiers.Count > 0)
                {
                    foreach(VMRestuOrderPaymentSplitItems splittedItemMod in splittedItem.ItemModifiers)
                    {
                        VMRestuOrderItemModifierSold itmModSold = itemSold.ItemModifiers.FirstOrDefault(
                            itmMod => string.Compare(itmMod.RestuOrderItemModifierIdPK, splittedItemMod.RestuOrderItemModifierIdFK, true) == 0);
                        if(itmModSold != null)
                        {
                            itmModSold.QuantitySold = 0;
                            itmModSold.ItemSubTotal = 0;
                            itmModSold.ItemTotalDiscount = 0;
                            itmModSold.ItemTaxableSubTotal = 0;
                            itmModSold.ItemTotalTax = 0;
                            itmModSold.ItemTotal = 0;
                        }
                    }
                }
            }
            else
            {
                // The split share is the per-unit value times one selling unit.
                decimal TotalSoldQty = itemSold.QuantitySold;
                decimal SplitQty = itemSold.Item.DefaultSellingQuantity;
                splittedItem.QuantitySplit = SplitQty;

                // For a sold quantity of 3, a selling unit of 1 and a subtotal of 30, the split
                // subtotal is 30 / 3 * 1 = 10.
                splittedItem.SplitQuantitySubTotal = (itemSold.ItemSubTotal / TotalSoldQty) * SplitQty;
                splittedItem.SplitQuantityDiscount = (itemSold.ItemTotalDiscount / TotalSoldQty) * SplitQty;
                splittedItem.SplitQuantityTaxableSubTot = (itemSold.ItemTaxableSubTotal / TotalSoldQty) * SplitQty;
                splittedItem.SplitQuantityTax = (itemSold.ItemTotalTax / TotalSoldQty) * SplitQty;
                splittedItem.SplitQuantityTotal = (itemSold.ItemTotal / TotalSoldQty) * SplitQty;

                // The share is subtracted from the order side, so the split part and the remainder
                // together still add up to the original. In the example, 2 units and 20 remain.
                itemSold.QuantitySold -= splittedItem.QuantitySplit;
                itemSold.ItemSubTotal -= splittedItem.SplitQuantitySubTotal;
                itemSold.ItemTotalDiscount -= splittedItem.SplitQuantityDiscount;
                itemSold.ItemTaxableSubTotal -= splittedItem.SplitQuantityTaxableSubTot;
                itemSold.ItemTotalTax -= splittedItem.SplitQuantityTax;
                itemSold.ItemTotal -= splittedItem.SplitQuantityTotal;

                // The second cell shows the quantity and the third the total, each formatted with
                // its locale's number of decimal digits.
                itemSoldGrp.MainItemRow.Cells[1].Value = CFormatHelper.FormatNumber(
                    itemSold.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                itemSoldGrp.MainItemRow.Cells[2].Value = CFormatHelper.FormatNumber(
                    itemSold.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                
                // Modifiers are reapportioned by the same per-unit rule, each with its own sold
                // quantity and selling unit.
                if(splittedItem.ItemModifiers != null && splittedItem.ItemModifiers.Count > 0)
                {
                    foreach(VMRestuOrderPaymentSplitItems splittedItemMod in splittedItem.ItemModifiers)
                    {
                        VMRestuOrderItemModifierSold itmModSold = itemSold.ItemModifiers.FirstOrDefault(
                            itmMod => string.Compare(itmMod.RestuOrderItemModifierIdPK, splittedItemMod.RestuOrderItemModifierIdFK, true) == 0);
                        if(itmModSold != null)
                        {
                            // TotalSoldQty and SplitQty are reused here for the modifier's own
                            // figures. The parent's values are no longer needed at this point.
                            TotalSoldQty = itmModSold.QuantitySold;
                            SplitQty = itmModSold.Item.DefaultSellingQuantity;

                            // A modifier is reapportioned only when its sold quantity and its
                            // selling unit are both positive; otherwise its split
                            // entry keeps the full values copied when it was built, and the
                            // order-side modifier is left unchanged.
                            if(TotalSoldQty > 0 && SplitQty > 0)
                            {
                                splittedItemMod.QuantitySplit = SplitQty;

                                // For a modifier sold 3 times with a unit of 1 and a total of 6,
                                // the split total is 2 and 4 stays on the order.
                                splittedItemMod.SplitQuantitySubTotal = (itmModSold.ItemSubTotal / TotalSoldQty) * SplitQty;
                                splittedItemMod.SplitQuantityDiscount = (itmModSold.ItemTotalDiscount / TotalSoldQty) * SplitQty;
                                splittedItemMod.SplitQuantityTaxableSubTot = (itmModSold.ItemTaxableSubTotal / TotalSoldQty) * SplitQty;
                                splittedItemMod.SplitQuantityTax = (itmModSold.ItemTotalTax / TotalSoldQty) * SplitQty;
                                splittedItemMod.SplitQuantityTotal = (itmModSold.ItemTotal / TotalSoldQty) * SplitQty;

                                itmModSold.QuantitySold -= splittedItemMod.QuantitySplit;
                                itmModSold.ItemSubTotal -= splittedItemMod.SplitQuantitySubTotal;
                                itmModSold.ItemTotalDiscount -= splittedItemMod.SplitQuantityDiscount;
                                itmModSold.ItemTaxableSubTotal -= splittedItemMod.SplitQuantityTaxableSubTot;
                                itmModSold.ItemTotalTax -= splittedItemMod.SplitQuantityTax;
                                itmModSold.ItemTotal -= splittedItemMod.SplitQuantityTotal;
                            }
                            
                            // The modifier's grid rows are found by matching the id in their
                            // second cell's Tag, and each matching row shows the reduced quantity
                            // and total.
                            if(itemSoldGrp.ModifierItemRows != null && itemSoldGrp.ModifierItemRows.Count > 0)
                            {
                                VMRestuOrderItemModifierSold itemModSold = null;
                                int iCnt = itemSoldGrp.ModifierItemRows.Count;
                                for(int i = 0; i < iCnt; i++)
                                {
                                    itemModSold = itemSoldGrp.ModifierItemRows[i].Cells[1].Tag as VMRestuOrderItemModifierSold;
                                    if(itemModSold != null && string.Compare(
                                        itemModSold.RestuOrderItemModifierIdPK, itmModSold.RestuOrderItemModifierIdPK, true) == 0)
                                    {
                                        itemSoldGrp.ModifierItemRows[i].Cells[1].Value = CFormatHelper.FormatNumber(
                                            itmModSold.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                        itemSoldGrp.ModifierItemRows[i].Cells[2].Value = CFormatHelper.FormatNumber(
                                            itmModSold.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                        }
                    }
                }

                // Here the entry is added after the order-side amounts are reduced. The group
                // stays in the grid and in m_RestuOrderItemGroups, so deleting it later only adds
                // the amounts back.
                SplittedOrder.AddSoldItem(itemSoldGrp, splittedItem);
            }
        }

        /// <summary>
        /// Returns a deleted split entry to the order by adding its quantities and amounts back,
        /// then highlights the item's group.
        /// </summary>
        private void OnSplitPaymentItemDeleted_Handler(SplitPaymentItemControl _SplittedOrderItem)
        {
            // Entries without a group or a main row cannot be returned to the order and are
            // ignored.
            if(_SplittedOrderItem == null) { return; }

            RestuSaleOrderItemsGroup soldItemGroup = _SplittedOrderItem.SoldItemGroup;
            if(soldItemGroup == null) { return; }
            if(soldItemGroup.MainItemRow == null) { return; }
            
            // A group missing from the list was moved whole. Its main row and modifier rows are
            // appended to the end of the grid, and the group is registered again.
            if(!m_RestuOrderItemGroups.Contains(soldItemGroup))
            {
                dgvRestuOrder.Rows.Add(soldItemGroup.MainItemRow);
                
                for(int i = 0; i < soldItemGroup.ModifierItemRows.Count; i++)
                {
                    dgvRestuOrder.Rows.Add(soldItemGroup.ModifierItemRows[i]);
                }
                m_RestuOrderItemGroups.Add(soldItemGroup);
            }

            VMRestuOrderPaymentSplitItems splittedItem = _SplittedOrderItem.SplittedItem;

            // The add-back happens whether or not the rows were re-added. It restores zeroed
            // amounts after a whole move and tops up the remainder after a partial one.
            VMRestuOrderItemSold itemSold = _SplittedOrderItem.SoldItemGroup.MainItemRow.Cells[1].Tag as VMRestuOrderItemSold;
            if(itemSold != null)
            {
                itemSold.QuantitySold += splittedItem.QuantitySplit;
                itemSold.ItemSubTotal += splittedItem.SplitQuantitySubTotal;
                itemSold.ItemTotalDiscount += splittedItem.SplitQuantityDiscount;
                itemSold.ItemTaxableSubTotal += splittedItem.SplitQuantityTaxableSubTot;
                itemSold.ItemTotalTax += splittedItem.SplitQuantityTax;
                itemSold.ItemTotal += splittedItem.SplitQuantityTotal;

                // The main row's quantity and total cells are refreshed from the restored values.
                soldItemGroup.MainItemRow.Cells[1].Value = CFormatHelper.FormatNumber(
                    itemSold.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                soldItemGroup.MainItemRow.Cells[2].Value = CFormatHelper.FormatNumber(
                    itemSold.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

                if(splittedItem.ItemModifiers != null && splittedItem.ItemModifiers.Count > 0)
                {
                    if(soldItemGroup.ModifierItemRows != null && soldItemGroup.ModifierItemRows.Count > 0)
                    {
                        VMRestuOrderItemModifierSold itemModSold = null;
                        int cnt = soldItemGroup.ModifierItemRows.Count;
                        // Each split modifier is matched against every modifier row of the group
                        // by source id, case-insensitively. Each matching row has its sold
                        // modifier topped up and its cells refreshed.
                        foreach(VMRestuOrderPaymentSplitItems itemModSplit in splittedItem.ItemModifiers)
                        {
                            for(int i = 0; i < cnt; i++)
                            {
                                itemModSold = soldItemGroup.ModifierItemRows[i].Cells[1].Tag as VMRestuOrderItemModifierSold;
                                if(itemModSold != null && string.Compare(
                                    itemModSold.RestuOrderItemModifierIdPK, itemModSplit.RestuOrderItemModifierIdFK, true) == 0)
                                {
                                    itemModSold.QuantitySold += itemModSplit.QuantitySplit;
                                    itemModSold.ItemSubTotal += itemModSplit.SplitQuantitySubTotal;
                                    itemModSold.ItemTotalDiscount += itemModSplit.SplitQuantityDiscount;
                                    itemModSold.ItemTaxableSubTotal += itemModSplit.SplitQuantityTaxableSubTot;
                                    itemModSold.ItemTotalTax += itemModSplit.SplitQuantityTax;
                                    itemModSold.ItemTotal += itemModSplit.SplitQuantityTotal;

                                    soldItemGroup.ModifierItemRows[i].Cells[1].Value = CFormatHelper.FormatNumber(
                                        itemModSold.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                    soldItemGroup.ModifierItemRows[i].Cells[2].Value = CFormatHelper.FormatNumber(
                                        itemModSold.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }
                } 
            }

            // The returned item's group is highlighted in the grid.
            HighlightRestuSaleOrderItemsGroup(_SplittedOrderItem.SoldItemGroup.MainItemRow);
        }

        /// <summary>
        /// When a split payment completes, only the summary is recalculated; the grid and the split
        /// entries stay as they are.
        /// </summary>
        private void OnItemSplitPaymentCompleted_Handler(SplitPaymentControl _SplittedOrderControl)
        {
            UpdateSplitPaymentSummary();
        }

        /// <summary>
        /// Repaints every group in m_RestuOrderItemGroups: the group of the given row gets the
        /// highlight color, and the other groups alternate between the default and alternative
        /// styles.
        /// </summary>
        private void HighlightRestuSaleOrderItemsGroup(DataGridViewRow _Row, int _SelectedRowIndex = -1)
        {
            // The row must carry a group in its Tag. Other rows leave the grid's colors untouched.
            if(_Row == null) { return; }
            RestuSaleOrderItemsGroup itemGroup = _Row.Tag as RestuSaleOrderItemsGroup;
            if(itemGroup == null) { return; }
            
            try
            {
                // Grid painting is suspended during the per-cell style changes. The finally block
                // turns it back on and refreshes the grid, so it is not left frozen if a step
                // throws.
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, CWin32NativeMethods.WM_SETREDRAW, 0, 0);

                DataGridViewCellCollection cellCollection = null;
                DataGridViewRowCollection rowCollection = dgvRestuOrder.Rows;
                int colCnt = dgvRestuOrder.Columns.Count;
                int rowCnt = rowCollection.Count;

                // A group's StartIndex and EndIndex are inclusive grid row indices. Any index
                // outside the grid's current rows is skipped rather than used.
                int startIndex = itemGroup.StartIndex;
                int endIndex = itemGroup.EndIndex;

                int gCnt = m_RestuOrderItemGroups.Count;
                for(int i = 0; i < gCnt; i++)
                {
                    RestuSaleOrderItemsGroup rowGroup = m_RestuOrderItemGroups[i];
                    // Groups are compared by reference, so only the same group instance counts as
                    // the highlighted one.
                    if(rowGroup == itemGroup)
                    {
                        for(int j = startIndex; j <= endIndex; j++)
                        {
                            if(j < 0 || j >= dgvRestuOrder.Rows.Count) { continue; }
                            cellCollection = dgvRestuOrder.Rows[j].Cells;
                            // The row at _SelectedRowIndex keeps its style. With the default of
                            // -1, every row of the group is highlighted.
                            if(j >= startIndex && j <= endIndex && j != _SelectedRowIndex)
                            {
                                for(int k = 0; k < colCnt; k++)
                                {
                                    cellCollection[k].Style.BackColor = m_RowHighlightColor;
                                    cellCollection[k].Style.ForeColor = SystemColors.HighlightText;
                                }
                            }
                        }
                    } else
                    {
                        // Striping follows the group's position in m_RestuOrderItemGroups, not its
                        // grid row index. Groups at even positions get the default style and
                        // groups at odd positions the alternative one.
                        if(i % 2 == 0)
                        {
                            for(int j = rowGroup.StartIndex; j <= rowGroup.EndIndex; j++)
                            {
                                if(j < 0 || j >= dgvRestuOrder.Rows.Count) { continue; }
                                cellCollection = dgvRestuOrder.Rows[j].Cells;
                                for(int k = 0; k < colCnt; k++)
                                {
                                    cellCollection[k].Style.BackColor = RowDefaultCellStyle.BackColor;
                                    cellCollection[k].Style.ForeColor = RowDefaultCellStyle.ForeColor;
                                }
                            }
                        }
                        else
                        {
                            for(int j = rowGroup.StartIndex; j <= rowGroup.EndIndex; j++)
                            {
                                if(j < 0 || j >= dgvRestuOrder.Rows.Count) { continue; }
                                cellCollection = dgvRestuOrder.Rows[j].Cells;
                                for(int k = 0; k < colCnt; k++)
                                {
                                    cellCollection[k].Style.BackColor = RowAlternativeCellStyle.BackColor;
                                    cellCollection[k].Style.ForeColor = RowAlternativeCellStyle.ForeColor;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Redraw is re-enabled before Refresh, since with it still off the refresh would
                // not repaint the grid.
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, CWin32NativeMethods.WM_SETREDRAW, 1, 0);
                dgvRestuOrder.Refresh();
            }
        }
        #endregion
    }
}

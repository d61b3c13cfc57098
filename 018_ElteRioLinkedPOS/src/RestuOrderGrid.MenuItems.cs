/*
 * Turns a click on a menu-item button into either a normal order line or a modifier row beneath
 * the order line that is selected in the grid. The pending modifier in m_MenuModifier decides
 * which happens: Serve hands the item to AddItem, and any other value attaches it as a modifier.
 * Before anything is added, the handler creates the order on first use, checks that the order is
 * still open, and checks its timestamp. A modifier is priced through the shared LinkedPOS
 * context's inclusive-tax, discount and tax rules, then inserted as a new row or merged into a
 * matching row of the same group. Grid rows point to their group through the row Tag, and column
 * 2's Tag holds the sold modifier object, which is what later merges look up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Properties;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.DbContext;
using System.Data.SqlClient;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        #region View

        /// <summary>
        /// The sender must be a ButtonFlat whose Tag is a VMItem; any other sender or tag makes the
        /// click do nothing.
        /// </summary>
        public void btnMenuItem_Click(Object sender, EventArgs e)
        {
            // Only dine-in orders need a table: a floor or table id below zero means none is
            // chosen, so the user sees a message and nothing is added.
            if (OrderSourceType == enRestuOrderSourceType.Dinning)
            {
                if (m_FloorId < 0 || m_TableOrRoomId < 0)
                {
                    Msg.Err(CLocale.GetTextByName("TABLE_NOT_SELECTED", "Table not selected. Please select a table."));
                    return;
                }
            }

            // Both casts use "as", so a wrong sender or an untagged button returns quietly instead
            // of throwing.
            var btn = sender as ButtonFlat;
            if (btn == null)
                return;
            var Item = btn.Tag as VMItem;
            if (Item == null)
                return;

            // The first item clicked on an empty grid creates the order in memory, marked for Add.
            // It starts as an offline cash order at the selected floor and table, owned by the
            // current user, office and sales desk, with stage and status None.
            if (RestuOrder == null)
            {
                RestuOrder = new RestuOrderEx(this.OrderSourceType);
                RestuOrder.Action = enAction.Add;
                // A fresh GUID string becomes the primary key, so the order can be referenced
                // before it is ever saved.
                RestuOrder.RestuOrderIdPK = Guid.NewGuid().ToString();
                RestuOrder.OrderSourceTypeIdFK = (int)this.OrderSourceType;
                RestuOrder.OrderTypeIdFK = (int?)enOrderType.OFFLINE;
                RestuOrder.PaymentModeIdFK = ((int)ElteRio.LinkedPOS.Common.enPaymentMode.CASH);
                RestuOrder.FloorId = m_FloorId;
                RestuOrder.FloorName = m_FloorName;
                RestuOrder.TableOrRoomId = m_TableOrRoomId;
                RestuOrder.TableOrRoomName = m_TableOrRoomName;
                RestuOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                RestuOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                RestuOrder.RestuOrderStageIdFK = (int)enRestuOrderStage.None;
                RestuOrder.RestuOrderStatusIdFK = (int)enRestuOrderStatus.None;
                // Created and modified stamps both come from CUtility.GetCurrentDateTime rather
                // than DateTime.Now, keeping them on the application's own clock.
                RestuOrder.CreatedDate = CUtility.GetCurrentDateTime();
                RestuOrder.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                RestuOrder.ModifiedDate = CUtility.GetCurrentDateTime();
                RestuOrder.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            }

            // If the order has since been closed, the grid is reset, subscribers get
            // OnRestuOrderReset if any are attached, a change event is raised, and the clicked
            // item is dropped rather than added.
            if (!IsRestuOrderOpen(RestuOrder))
            {
                this.ResetOrder();
                if (OnRestuOrderReset != null)
                    OnRestuOrderReset();
                FireOnRestuOrderChanged();
                return;
            }

            // The timestamp check runs after the open check, so a closed order is reset and never
            // reaches it; if the check fails the click is simply ignored.
            if (!ValidateTimeStamp())
                return;

            // Serve passes the item to the ordinary AddItem path with no parent group and returns,
            // skipping every modifier step below.
            if (m_MenuModifier == enRestuMenuModifiers.Serve)
            {
                this.AddItem(Item, null, false);
                return;
            }

            // A modifier needs a parent line: the current row must exist and carry a
            // RestuSaleOrderItemsGroup in its Tag. Modifier rows carry the same group, so
            // selecting one of them also works.
            if (dgvRestuOrder.CurrentRow == null)
                return;
            RestuSaleOrderItemsGroup igroup = dgvRestuOrder.CurrentRow.Tag as RestuSaleOrderItemsGroup;
            if (igroup == null)
                return;

            // propQty keeps the item's own default so the prompt below can tell whether the parent
            // line's quantity raised it.
            decimal qty = Item.DefaultSellingQuantity;
            decimal propQty = Item.DefaultSellingQuantity;
            if (igroup != null && igroup.MainItemRow != null)
            {
                // Column 2 of the main item row holds the displayed quantity text, and it is
                // parsed with a fallback of 0. A positive result wins; for example, a default of 1
                // under a parent showing 3 gives qty 3.
                var parentQtyDecimal = igroup.MainItemRow.Cells[2].Value.ToDecimal(0);
                if (parentQtyDecimal > 0) qty = parentQtyDecimal.Value;
            }

            // The quantity prompt appears only when the setting is on and the parent raised the
            // quantity above the default. With a default of 1 and a parent of 3 the pad opens
            // prefilled with 3. Cancel abandons the click.
            if (CRuntimeSettings.OnAddingModifierAskForQuantity && qty > propQty)
            {
                using (var frm = new QuantityNumPadDialog() { _Quantity = qty, _DecimalPlaces = CLocale.DigitsAfterDecimalInQuantity })
                {
                    if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                        qty = frm._Quantity;
                    else
                        return;
                }
            }

            DataGridViewRow rowAlreadyAdded = null;
            // A Free modifier always carries zero quantity, whatever the parent's quantity was.
            if (m_MenuModifier == enRestuMenuModifiers.Free)
                qty = 0.0m;
            // When merging is on, the group's modifier rows are searched for one holding the same
            // item. The search stops at the first match.
            if (CRuntimeSettings.MergeSameItemsInSaleOrder)
            {
                if (igroup.ModifierItemRows != null && igroup.ModifierItemRows.Count > 0)
                {
                    foreach (DataGridViewRow row in igroup.ModifierItemRows)
                    {
                        // Matching compares ItemIdFK without regard to case and ignores the
                        // modifier type, so a row added under one modifier can be merged into by a
                        // click under another.
                        if (String.Compare(((row.Cells[2].Tag as VMRestuOrderItemModifierSold).ItemIdFK), Item.ItemIdFK, true) == 0)
                        {
                            rowAlreadyAdded = row;
                            break;
                        }
                    }
                }
            }

            // A new row is built when nothing matched or merging is off; otherwise the matched row
            // is updated in place.
            if (rowAlreadyAdded == null || !CRuntimeSettings.MergeSameItemsInSaleOrder)
            {
                // Unit price fields start from the item's selling price rounded to the amount
                // digits, and quantity is rounded to the weighing-barcode quantity digits. All
                // totals start at zero and are filled in by the rule calls below. SequenceNumber
                // is one past the grid's current row count.
                VMRestuOrderItemModifierSold RestuOrderItemModifier = new VMRestuOrderItemModifierSold()
                {
                    RestuOrderItemModifierIdPK = Guid.NewGuid().ToString(),
                    Item = Item,
                    ItemCode = Item.ItemCode,
                    ItemName = Item.ItemName,
                    ItemIdFK = Item.ItemIdPK,
                    SequenceNumber = this.dgvRestuOrder.Rows.Count + 1,
                    ModifierType = (int)m_MenuModifier,

                    ConfiguredPricePerUnit = Item.SellingPricePerUnit,
                    EditedPricePerUnit = Item.SellingPricePerUnit,
                    PricePerUnit = Math.Round(Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    PriceDiscountAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    PriceTaxableAmount = Math.Round(Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    PriceTaxAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    PriceNetPerUnit = Math.Round(Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                    QuantitySold = Math.Round(qty, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity),
                    ItemSubTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    ItemTotalDiscount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    ItemTaxableSubTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    ItemTotalTax = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                    ItemTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount)
                };

                //override for menu modifier is one time discount
                if (m_MenuModifier == enRestuMenuModifiers.SpecialDiscount)
                {
                    // The cached special-discount definition is copied into a fresh object, so the
                    // edits that follow do not touch the cache.
                    var discountRules = CValueIjector.InjectFrom<VMDiscountDefinitions>(new VMDiscountDefinitions(), CClientContext.Current.LinkedPOS.Cache.ItemSpecialDiscountPercentDefination);
                    discountRules.DiscountAmountOrPercent = 100m;
                    // The rule is valid only for today: from 00:00:00 to 23:59:59, because one
                    // second is taken off the next midnight.
                    discountRules.StartedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    discountRules.EndedAt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day).AddDays(1).AddSeconds(-1);
                    discountRules.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    // The 100 amount-or-percent value is wrapped in a sold-discount record and
                    // becomes the only rule in the list.
                    var discountRule = new VMDiscountDefinitionSold(discountRules);
                    //one time discount override
                    RestuOrderItemModifier.AppliedDiscountRuleList.Clear();
                    RestuOrderItemModifier.AppliedDiscountRuleList.Add(discountRule);
                    // Setting the customised flag to 1 keeps the clears below from emptying this
                    // list, so the one-time rule survives into the discount calculation.
                    RestuOrderItemModifier.HasCustomizedDiscountRules = 1; // force to 1 so no other rules should apply
                }     

                // Rule lists survive only when flagged as customised. Otherwise they are emptied
                // so the rule engine starts from nothing. The same pair of checks runs again after
                // the inclusive-tax step, which clears anything that step left in an uncustomised
                // list.
                if (RestuOrderItemModifier.HasCustomizedDiscountRules == 1)
                {

                }
                else
                    RestuOrderItemModifier.AppliedDiscountRuleList.Clear();

                if (RestuOrderItemModifier.HasCustomizedOrderTaxRules == 1)
                {

                }
                else
                    RestuOrderItemModifier.AppliedTaxRuleList.Clear();

                //calculate inclusive tax if item have
                if ((Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.Yes) == (int)enPriceInclusiveTaxes.Yes)
                    CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierPriceInclusiveTaxRules(RestuOrderItemModifier, false, true);

                if (RestuOrderItemModifier.HasCustomizedDiscountRules == 1)
                {

                }
                else
                    RestuOrderItemModifier.AppliedDiscountRuleList.Clear();

                if (RestuOrderItemModifier.HasCustomizedOrderTaxRules == 1)
                {

                }
                else
                    RestuOrderItemModifier.AppliedTaxRuleList.Clear();

                // The per-unit tax and discount are zeroed before the rules run. Discounts are
                // applied against the whole order first, and tax after, so tax sees the discounted
                // price.
                RestuOrderItemModifier.PriceTaxAmount = 0m;
                RestuOrderItemModifier.PriceDiscountAmount = 0m;
                CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierDiscountRules(RestuOrderItemModifier, this.RestuOrder);
                CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierTaxRules(RestuOrderItemModifier);

                // The row's four cells are built in column order: an edit icon, the name, the
                // quantity and the price. The merge branch below writes to indexes 1 to 3 of these
                // same cells.
                DataGridViewRow newRow = new DataGridViewRow();

                // The edit cell shows a blank transparent icon, and its Tag starts as false.
                DataGridViewImageCell editCell = new DataGridViewImageCell();
                editCell.Value = Resources.blank_transparent_16x16;
                editCell.Tag = false;
                newRow.Cells.Add(editCell);

                DataGridViewTextBoxCell itemNameCell = new DataGridViewTextBoxCell();
                // Modifier names are indented five spaces under their parent and prefixed with the
                // modifier's enum name. SpecialDiscount shows only the item name.
                itemNameCell.Value = String.Format("     {0} {1}", m_MenuModifier.ToString(), Item.ItemName);
                if (m_MenuModifier == enRestuMenuModifiers.SpecialDiscount)
                    itemNameCell.Value = String.Format("     {0}", Item.ItemName);

                // Only the name cell follows the view size (Size7 smallest, Size8 small, otherwise
                // medium); the quantity and price cells always use the medium font.
                if (m_ViewSize == enSize.Size7)
                    itemNameCell.Style.Font = SmallestSecondaryCellFont;
                else if (m_ViewSize == enSize.Size8)
                    itemNameCell.Style.Font = SmallSecondaryCellFont;
                else
                    itemNameCell.Style.Font = MediumSecondaryCellFont;

                // The name cell's Tag keeps the modifier kind together with the item it was added
                // with.
                itemNameCell.Tag = new System.Tuple<enRestuMenuModifiers, VMItem>(m_MenuModifier, Item);
                newRow.Cells.Add(itemNameCell);

                // Zero quantity shows an empty cell rather than "0". Free always shows empty even
                // if a quantity were set.
                string _Qty = qty > 0 ? CFormatHelper.FormatNumber(qty, CLocale.DigitsAfterDecimalInQuantity) : "";
                if (m_MenuModifier == enRestuMenuModifiers.Free)
                    _Qty = "";

                DataGridViewTextBoxCell qtyCell = new DataGridViewTextBoxCell();
                qtyCell.Value = _Qty;
                qtyCell.Style.Font = MediumSecondaryCellFont;
                qtyCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                newRow.Cells.Add(qtyCell);

                // The price column shows ItemTotal as worked out by the rule calls, or nothing for
                // Free.
                DataGridViewTextBoxCell itemPriceCell = new DataGridViewTextBoxCell();
                if (m_MenuModifier == enRestuMenuModifiers.Free)
                    itemPriceCell.Value = "";
                else
                    itemPriceCell.Value = CFormatHelper.FormatNumber(RestuOrderItemModifier.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                itemPriceCell.Style.Font = MediumSecondaryCellFont;
                itemPriceCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                newRow.Cells.Add(itemPriceCell);

                // The new row goes directly below the selected row. Because selection then moves
                // to it, further modifiers stack beneath the newest one inside the same group.
                int insertionPoint = dgvRestuOrder.CurrentRow.Index + 1;
                dgvRestuOrder.Rows.Insert(insertionPoint, newRow);
                igroup.ModifierItemRows.Add(newRow);
                newRow.Height = ROW_HEIGHT;
                // Moving the current cell makes the new row the current row, so the next click
                // resolves its group through the Tag assigned just after.
                dgvRestuOrder.CurrentCell = itemNameCell;
                // Clearing the modifier makes it one-shot: the next button click needs a modifier
                // chosen again.
                m_MenuModifier = 0;
                // The group Tag and the column 2 Tag are what the next click reads, to find the
                // parent group and to find merge matches.
                newRow.Tag = igroup;
                newRow.Cells[2].Tag = RestuOrderItemModifier;
                // The whole group, parent and modifiers, is highlighted from the new row.
                HighlightRestuSaleOrderItemsGroup(newRow, -1);
            }
            else
            {
                decimal iRestuOrderItemModifierQuantity;
                // The update happens only if column 2 still holds a sold-modifier record;
                // otherwise the row is left unchanged and only the pending modifier is cleared.
                if (rowAlreadyAdded.Cells[2].Tag is VMRestuOrderItemModifierSold)
                {
                    VMRestuOrderItemModifierSold existingRestuOrderItemModifier = ((rowAlreadyAdded.Cells[2].Tag) as VMRestuOrderItemModifierSold);
                    if (existingRestuOrderItemModifier != null)
                    {
                        // Merging a Free click wipes every price, quantity and total on the
                        // existing row to zero, whatever was there before.
                        if (m_MenuModifier == enRestuMenuModifiers.Free)
                        {
                            existingRestuOrderItemModifier.ConfiguredPricePerUnit = 0.0m;
                            existingRestuOrderItemModifier.EditedPricePerUnit = 0.0m;
                            existingRestuOrderItemModifier.PricePerUnit = 0.0m;
                            existingRestuOrderItemModifier.PriceDiscountAmount = 0.0m;
                            existingRestuOrderItemModifier.PriceTaxableAmount = 0.0m;
                            existingRestuOrderItemModifier.PriceTaxAmount = 0.0m;
                            existingRestuOrderItemModifier.PriceNetPerUnit = 0.0m;
                            existingRestuOrderItemModifier.QuantitySold = 0.0m;
                            existingRestuOrderItemModifier.ItemSubTotal = 0.0m;
                            existingRestuOrderItemModifier.ItemTotalDiscount = 0.0m;
                            existingRestuOrderItemModifier.ItemTaxableSubTotal = 0.0m;
                            existingRestuOrderItemModifier.ItemTotalTax = 0.0m;
                            existingRestuOrderItemModifier.ItemTotal = 0.0m;
                            // The name is rewritten with the current modifier's prefix, but
                            // ModifierType on the record keeps the value it was created with.
                            rowAlreadyAdded.Cells[1].Value = String.Format("     {0} {1}", m_MenuModifier.ToString(), Item.ItemName);
                            if (m_MenuModifier == enRestuMenuModifiers.SpecialDiscount)
                                rowAlreadyAdded.Cells[1].Value = String.Format("     {0}", Item.ItemName);
                            if (m_MenuModifier == enRestuMenuModifiers.SpecialDiscount)
                            {
                                iRestuOrderItemModifierQuantity = existingRestuOrderItemModifier.QuantitySold;
                                existingRestuOrderItemModifier.QuantitySold = qty + iRestuOrderItemModifierQuantity;
                                rowAlreadyAdded.Cells[2].Value = CFormatHelper.FormatNumber(existingRestuOrderItemModifier.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                                rowAlreadyAdded.Cells[3].Value = CFormatHelper.FormatNumber(existingRestuOrderItemModifier.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else
                            {
                                // For Free, both the quantity and price cells are blanked to match
                                // the zeroed record.
                                rowAlreadyAdded.Cells[2].Value = "";
                                rowAlreadyAdded.Cells[3].Value = "";
                            }

                            // Selection goes to the quantity cell of the merged row so the changed
                            // count is in focus.
                            dgvRestuOrder.CurrentCell = rowAlreadyAdded.Cells[2];
                            HighlightRestuSaleOrderItemsGroup(rowAlreadyAdded, -1);
                        }
                        else
                        {
                            // The previous quantity is read before anything is reset, so it can be
                            // added to the new amount.
                            iRestuOrderItemModifierQuantity = existingRestuOrderItemModifier.QuantitySold;

                            // Prices are refreshed from the item's current selling price and
                            // totals cleared, so the rules below recompute everything from
                            // scratch.
                            existingRestuOrderItemModifier.ConfiguredPricePerUnit = Item.SellingPricePerUnit;
                            existingRestuOrderItemModifier.EditedPricePerUnit = Item.SellingPricePerUnit;
                            existingRestuOrderItemModifier.PricePerUnit = Math.Round(Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                            existingRestuOrderItemModifier.PriceDiscountAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                            existingRestuOrderItemModifier.PriceTaxableAmount = Math.Round(Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                            existingRestuOrderItemModifier.PriceTaxAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                            existingRestuOrderItemModifier.PriceNetPerUnit = Math.Round(Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                            // Quantities add up: an existing 2 plus a click worth 3 gives 5.
                            existingRestuOrderItemModifier.QuantitySold = qty + iRestuOrderItemModifierQuantity;
                            existingRestuOrderItemModifier.ItemSubTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                            existingRestuOrderItemModifier.ItemTotalDiscount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                            existingRestuOrderItemModifier.ItemTaxableSubTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                            existingRestuOrderItemModifier.ItemTotalTax = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                            existingRestuOrderItemModifier.ItemTotal = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);

                            // The same clear, inclusive-tax, clear sequence as for a new modifier
                            // runs here. A record flagged customised, such as an earlier special
                            // discount, keeps its rules across the merge.
                            if (existingRestuOrderItemModifier.HasCustomizedDiscountRules == 1)
                            {

                            }
                            else
                                existingRestuOrderItemModifier.AppliedDiscountRuleList.Clear();

                            if (existingRestuOrderItemModifier.HasCustomizedOrderTaxRules == 1)
                            {

                            }
                            else
                                existingRestuOrderItemModifier.AppliedTaxRuleList.Clear();

                            //calculate inclusive tax if item have
                            if ((Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.Yes) == (int)enPriceInclusiveTaxes.Yes)
                                CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierPriceInclusiveTaxRules(existingRestuOrderItemModifier, false, true);

                            if (existingRestuOrderItemModifier.HasCustomizedDiscountRules == 1)
                            {

                            }
                            else
                                existingRestuOrderItemModifier.AppliedDiscountRuleList.Clear();

                            if (existingRestuOrderItemModifier.HasCustomizedOrderTaxRules == 1)
                            {

                            }
                            else
                                existingRestuOrderItemModifier.AppliedTaxRuleList.Clear();

                            // Tax and discount per unit are zeroed again, then discount is applied
                            // before tax, just as for a new row.
                            existingRestuOrderItemModifier.PriceTaxAmount = 0m;
                            existingRestuOrderItemModifier.PriceDiscountAmount = 0m;
                            CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierDiscountRules(existingRestuOrderItemModifier, this.RestuOrder);
                            CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierTaxRules(existingRestuOrderItemModifier);

                            rowAlreadyAdded.Cells[1].Value = String.Format("     {0} {1}", m_MenuModifier.ToString(), Item.ItemName);
                            if (m_MenuModifier == enRestuMenuModifiers.SpecialDiscount)
                                rowAlreadyAdded.Cells[1].Value = String.Format("     {0}", Item.ItemName);

                            // The quantity and price cells are refreshed from the recalculated
                            // record.
                            rowAlreadyAdded.Cells[2].Value = CFormatHelper.FormatNumber(existingRestuOrderItemModifier.QuantitySold, CLocale.DigitsAfterDecimalInQuantity);
                            rowAlreadyAdded.Cells[3].Value = CFormatHelper.FormatNumber(existingRestuOrderItemModifier.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                            dgvRestuOrder.CurrentCell = rowAlreadyAdded.Cells[2];
                            HighlightRestuSaleOrderItemsGroup(rowAlreadyAdded, -1);
                        }
                    }

                }
                // The pending modifier is cleared after a merge as well, including when the row
                // was left unchanged.
                m_MenuModifier = 0;
            }
        }
        #endregion View
    }
}

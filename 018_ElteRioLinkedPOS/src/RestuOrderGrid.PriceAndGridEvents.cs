/*
 * Event handlers for a restaurant order grid that let a cashier reprice a line, add items by typed
 * or scanned code, open discount, info and preparation-note dialogs, and edit tip, delivery and
 * service charges. Each grid row keeps its sold item or modifier in the Tag of cell 2, and cell 3
 * shows that line's total. Handlers that change amounts write the new values into the tagged
 * object or into RestuOrder, reapply rules where needed, and then call CalcaulteTotal so the order
 * totals are rebuilt. The item lookup box runs through txtItemLookup_KeyDown, which btnFind_Click
 * also calls directly. KeyDown shares m_KeyStrokeHandled with txtItemLookup_KeyPress.
 */
using System;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.IntegrationKit;
using ElteRio.Barcoder;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        /// <summary>
        /// Replaces the unit price of the selected line with an amount typed into a num pad. It
        /// then rebuilds that line's discount and tax from the new price and refreshes the grid
        /// cell and the order totals.
        /// </summary>
        private void btnAdjustPrice_Click(object sender, EventArgs e)
        {
            // With no current row there is no Tag to read, so the handler stops before asking for
            // permission.
            if (dgvRestuOrder.CurrentRow == null) { return; }

            // The caller must hold at least one of the listed permission IDs. Any return code
            // other than _OK shows a localized permission-denied message and leaves the price
            // unchanged.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 57 }) != enReturnCode._OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode._Permission_Denied_For_Operation.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode._Permission_Denied_For_Operation]), null);
                return;
            }

            // Cell 2's Tag holds either a sold item or a sold modifier. Both casts are tried, and
            // at most one of them gives a non-null value.
            VMRestuOrderItemSold soldItem = (dgvRestuOrder.CurrentRow.Cells[2].Tag as VMRestuOrderItemSold);
            VMRestuOrderItemModifierSold soldModifier = (dgvRestuOrder.CurrentRow.Cells[2].Tag as VMRestuOrderItemModifierSold);

            // Rows whose Tag is neither type, such as empty or other rows, are ignored.
            if ((soldItem == null) && (soldModifier == null)) { return; }

            // The dialog starts with the line's current unit price and is limited to the locale's
            // number of amount decimals.
            using (AmountNumPadDialog l_Dlg = new AmountNumPadDialog()
            {
                _Amount = soldItem != null ? soldItem.PricePerUnit : soldModifier.PricePerUnit,
                _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount
            })
            {
                if (l_Dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // Cell 3 shows the entered amount straight away. It is overwritten further
                    // down with ItemTotal once the rules have been reapplied.
                    dgvRestuOrder.CurrentRow.Cells[3].Value = CFormatHelper.FormatNumber(l_Dlg._Amount, CLocale.DigitsAfterDecimalInAmount);
                    if (soldItem != null)
                    {
                        // The entered amount is rounded to the locale's decimals and becomes both
                        // the edited price and the base price. With 2 decimals, an entry of 12.345
                        // is stored as 12.34 under the default banker's rounding of Math.Round.
                        soldItem.EditedPricePerUnit = Math.Round(l_Dlg._Amount, CLocale.DigitsAfterDecimalInAmount);
                        soldItem.PricePerUnit = Math.Round(l_Dlg._Amount, CLocale.DigitsAfterDecimalInAmount);
                        // The discount and tax per unit start at zero, so the taxable and net
                        // prices equal the new price until the rule calls below change them.
                        soldItem.PriceDiscountAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                        soldItem.PriceTaxableAmount = Math.Round(l_Dlg._Amount, CLocale.DigitsAfterDecimalInAmount);
                        soldItem.PriceTaxAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                        soldItem.PriceNetPerUnit = Math.Round(l_Dlg._Amount, CLocale.DigitsAfterDecimalInAmount);

                        // Every line total is zeroed so that no value left from the old price
                        // survives if the rule methods do not set a field.
                        soldItem.ItemSubTotal = 0;
                        soldItem.ItemTotalDiscount = 0.0m;
                        soldItem.ItemTaxableSubTotal = 0.0m;
                        soldItem.ItemTotalTax = 0.0m;
                        soldItem.ItemTotal = 0.0m;

                        // Discount rules the user picked by hand (flag value 1) are kept. Any
                        // other value, or no value, clears the list so the rules are chosen again
                        // for the new price.
                        if (!soldItem.HasCustomizedDiscountRules.HasValue || soldItem.HasCustomizedDiscountRules.Value != 1)
                        {
                            soldItem.AppliedDiscountRuleList.Clear();
                        }
                        // Tax rules follow the same rule: only a flag of exactly 1 keeps the
                        // existing list.
                        if (!soldItem.HasCustomizedOrderTaxRules.HasValue || soldItem.HasCustomizedOrderTaxRules.Value != 1)
                        {
                            soldItem.AppliedTaxRuleList.Clear();
                        }

                        // The per-unit tax and discount are zeroed once more, just before the
                        // rules are reapplied.
                        soldItem.PriceTaxAmount = 0;
                        soldItem.PriceDiscountAmount = 0;

                        // Discount rules run first, with the whole order passed in, and tax rules
                        // run after them on the same sold item. Both calls fill in the totals that
                        // were zeroed above.
                        CClientContext.Current.LinkedPOS.ApplyRestuOrderItemDiscountRules(soldItem, RestuOrder);
                        CClientContext.Current.LinkedPOS.ApplyRestuOrderItemTaxRules(soldItem);

                        // Cell 3 now shows the line total worked out by the rules, not the raw
                        // unit price written earlier.
                        dgvRestuOrder.CurrentRow.Cells[3].Value = CFormatHelper.FormatNumber(soldItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

                        // The order-level totals are recalculated only after the line itself is
                        // final.
                        CalcaulteTotal();
                    }
                    else if (soldModifier != null)
                    {
                        // Same sequence as the sold-item branch, but using the modifier-specific
                        // discount and tax rule methods.
                        soldModifier.EditedPricePerUnit = Math.Round(l_Dlg._Amount, CLocale.DigitsAfterDecimalInAmount);
                        soldModifier.PricePerUnit = Math.Round(l_Dlg._Amount, CLocale.DigitsAfterDecimalInAmount);
                        soldModifier.PriceDiscountAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                        soldModifier.PriceTaxableAmount = Math.Round(l_Dlg._Amount, CLocale.DigitsAfterDecimalInAmount);
                        soldModifier.PriceTaxAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                        soldModifier.PriceNetPerUnit = Math.Round(l_Dlg._Amount, CLocale.DigitsAfterDecimalInAmount);

                        soldModifier.ItemSubTotal = 0;
                        soldModifier.ItemTotalDiscount = 0.0m;
                        soldModifier.ItemTaxableSubTotal = 0.0m;
                        soldModifier.ItemTotalTax = 0.0m;
                        soldModifier.ItemTotal = 0.0m;

                        if (!soldModifier.HasCustomizedDiscountRules.HasValue || soldModifier.HasCustomizedDiscountRules.Value != 1)
                        {
                            soldModifier.AppliedDiscountRuleList.Clear();
                        }
                        if (!soldModifier.HasCustomizedOrderTaxRules.HasValue || soldModifier.HasCustomizedOrderTaxRules.Value != 1)
                        {
                            soldModifier.AppliedTaxRuleList.Clear();
                        }

                        soldModifier.PriceTaxAmount = 0;
                        soldModifier.PriceDiscountAmount = 0;

                        CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierDiscountRules(soldModifier, RestuOrder);
                        CClientContext.Current.LinkedPOS.ApplyRestuOrderItemModifierTaxRules(soldModifier);

                        dgvRestuOrder.CurrentRow.Cells[3].Value = CFormatHelper.FormatNumber(soldModifier.ItemTotal, CLocale.DigitsAfterDecimalInAmount);

                        CalcaulteTotal();
                    }
                }
            }
        }


        /// <summary>
        /// On Enter, turns the lookup text into an item and adds it to the order. If weighing-scale
        /// barcodes are enabled and the text starts with the configured prefix, the text is first
        /// split into an item code and a price or quantity value.
        /// </summary>
        private void txtItemLookup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // With no client context or LinkedPOS, the key press does nothing, since the item
                // cache comes from there.
                if ((CClientContext.Current != null) && (CClientContext.Current.LinkedPOS != null))
                {
                    bool ItemIsWeighingScaleItemBarcode = false;
                    decimal quantityFromBarcode = 0.0m;
                    string fromBarcode = string.Empty;
                    // Null text becomes an empty string and surrounding spaces are trimmed before
                    // the prefix test and the lookup.
                    string itemCode = (txtItemLookup.Text ?? "").Trim();
                    if (CRuntimeSettings.IsWeighingScaleBarcodesEnabled)
                    {
                        // A blank prefix turns off barcode parsing even when the feature is
                        // enabled, so every code is then looked up as typed.
                        if (!String.IsNullOrWhiteSpace(CRuntimeSettings.WeighingScaleBarcodePrefix) && itemCode.StartsWith(CRuntimeSettings.WeighingScaleBarcodePrefix))
                        {
                            try
                            {
                                // The raw scanned text is kept in fromBarcode and passed to
                                // AddItem with the parsed values.
                                fromBarcode = (txtItemLookup.Text ?? "").Trim();
                                ItemIsWeighingScaleItemBarcode = true;

                                // All the parsing rules come from runtime settings: prefix,
                                // item-code length, whether the barcode carries a price or a
                                // quantity, where that value starts, its decimal places, zero
                                // trimming and a trailing check digit.
                                CWeighingScaleBarcodeDetails l_WSBCD = itemCode.ProcessWeighingScaleBarcode(
                                                            CRuntimeSettings.WeighingScaleBarcodePrefix,
                                                            CRuntimeSettings.WeighingScaleBarcodeItemCodeLength,
                                                            CRuntimeSettings.WeighingScaleBarcodeContains,
                                                            CRuntimeSettings.WeighingScaleBarcodePriceOrQuantityStartPosition,
                                                            CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice,
                                                            CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity,
                                                            CRuntimeSettings.WeighingScaleBarcodeRemoveLeadingZeros,
                                                            CRuntimeSettings.WeighingScaleBarcodeRemoveTrailingZeros,
                                                            CRuntimeSettings.WeighingScaleBarcodeHasLastDigitAsValidationDigit
                                                );
                                itemCode = l_WSBCD.ItemCode;
                                // Whichever value the barcode carries, price or quantity, ends up
                                // in quantityFromBarcode. AddItem receives it there along with the
                                // barcode flag.
                                if (CRuntimeSettings.WeighingScaleBarcodeContains == enWeighingScaleBarcodeContains.Price)
                                {
                                    quantityFromBarcode = l_WSBCD.Price;
                                }
                                else
                                {
                                    quantityFromBarcode = l_WSBCD.Quantity;
                                }
                            }
                            catch
                            {
                                // Any parsing exception turns the input back into an ordinary
                                // lookup: the flag is reset and the full trimmed text is used as
                                // the item code.
                                ItemIsWeighingScaleItemBarcode = false;
                                itemCode = (txtItemLookup.Text ?? "").Trim();
                            }
                        }
                    }



                    // The cache search matches the text against item codes and names of sellable
                    // items and products. It returns null when nothing matches.
                    VMItem l_Item = CAppExtensionMethods.GetAllSellableItemsAndProductsByCodeAndName(CClientContext.Current.LinkedPOS.Cache, itemCode);

                    if (l_Item != null)
                    {
                        // Only items whose status is Active can be added. A found but inactive
                        // item gets the same "not found" message as a missing one.
                        if ((l_Item != null) && (l_Item.StatusIdFK == (byte)ElteRio.Common.enStatus.Active))
                        {
                            // A zero or negative selling price needs the user to confirm. Any
                            // answer other than Yes cancels the add and keeps the text in the box.
                            if (l_Item.SellingPricePerUnit <= 0.0m)
                            {
                                if (Msg.Question(String.Format(CLocale.GetTextByName("QSTN_VALUE_INCORRECT", "Value of {0} appears to be incorrect. Do you want to continue?"), CLocale.GetTextByName("SELLING_PRICE", "Selling Price")), null, null) != DialogResult.Yes)
                                {
                                    // m_KeyStrokeHandled is set here so the KeyPress handler that
                                    // follows also marks the key as handled.
                                    e.Handled = m_KeyStrokeHandled = true;
                                    return;
                                }
                            }


                            // The value passed on is always the parsed amount plus 0.000001. A
                            // plain lookup with no barcode passes 0.000001, not zero.
                            quantityFromBarcode = quantityFromBarcode + 0.000001m;

                            AddItem(l_Item, fromBarcode, ItemIsWeighingScaleItemBarcode, quantityFromBarcode);
                            // After a successful add, the box is cleared and focused again, ready
                            // for the next scan or entry.
                            txtItemLookup.Text = "";
                            txtItemLookup.Focus();
                        }
                        else
                        {
                            Msg.Err(String.Format(CLocale.GetTextByName("ITEM_CODE_OR_NAME_NOT_FOUND", "Item {0} Not Found"), txtItemLookup.Text), null);
                            txtItemLookup.Text = "";
                            txtItemLookup.Focus();
                        }
                    }
                    else
                    {
                        // For a barcode whose item code is not in the cache, the message names the
                        // parsed code, or "Empty" if parsing gave a blank code. In this branch the
                        // lookup text is left in the box.
                        if (ItemIsWeighingScaleItemBarcode)
                        {
                            if (!String.IsNullOrWhiteSpace(itemCode))
                            {
                                Msg.Err(String.Format(CLocale.GetTextByName("ERR_WEIGHING_SCALE_ITEM_CODE_NOT_FOUND", "Weighing Scale Item Code [{0}] not found."), itemCode), null);
                            }
                            else
                            {
                                Msg.Err(String.Format(CLocale.GetTextByName("ERR_WEIGHING_SCALE_ITEM_CODE_NOT_FOUND", "Weighing Scale Item Code [{0}] not found."), "Empty"), null);
                            }
                        }
                        else
                        {
                            // An ordinary failed lookup reports the text as typed, then clears and
                            // refocuses the box.
                            Msg.Err(String.Format(CLocale.GetTextByName("ITEM_CODE_OR_NAME_NOT_FOUND", "Item {0} Not Found"), txtItemLookup.Text), null);
                            txtItemLookup.Text = "";
                            txtItemLookup.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For right-to-left locales, when the active keyboard language is not the locale language,
        /// keeps typed characters at the remembered caret position rather than wherever the control
        /// would put them.
        /// </summary>
        private void txtItemLookup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The language names are compared without regard to case. When they match, or the
            // locale is left-to-right, the handler does nothing.
            if (CLocale.RightToLeft && (string.Compare(InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, CLocale.LanguageISO, true) != 0))
            {
                // A remembered caret inside the text is restored. A negative or out-of-range
                // position sends the caret to the end of the text.
                if ((m_CaretLastPosition >= 0) && (m_CaretLastPosition < txtItemLookup.Text.Length))
                {
                    txtItemLookup.SelectionStart = m_CaretLastPosition;
                    // Suppressing the character depends on m_KeyStrokeHandled, which the KeyDown
                    // handler sets when it cancels an add.
                    e.Handled = m_KeyStrokeHandled;
                    return;
                }

                txtItemLookup.SelectionStart = txtItemLookup.Text.Length;
                e.Handled = m_KeyStrokeHandled;

            }
        }

        /// <summary>
        /// Opens the full item search and, on OK, feeds the chosen item into the same Enter-key
        /// lookup that typed codes use.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            using (AllItemsLookupDialog l_Dlg = new AllItemsLookupDialog()
            {
                _Filters = m_ItemsFilters,
                _SelectedFilter = m_ItemsSelectedFilter
            })
            {

                if (l_Dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // The filters and the selected filter are read back from the dialog and
                    // stored, so the next search opens with the same choices.
                    m_ItemsFilters = l_Dlg._Filters;
                    m_ItemsSelectedFilter = l_Dlg._SelectedFilter;

                    // When duplicate item names are allowed, the code is preferred, because a name
                    // may match more than one item. The name is used only if the dialog returned
                    // no code.
                    if (CRuntimeSettings.AllowDuplicateItemNames)
                    {
                        if (!String.IsNullOrWhiteSpace(l_Dlg.ItemCode))
                        {
                            txtItemLookup.Text = l_Dlg.ItemCode;
                        }
                        else
                        {
                            txtItemLookup.Text = l_Dlg.ItemName;
                        }
                    }
                    else
                    {
                        txtItemLookup.Text = l_Dlg.ItemName;
                    }
                    // A synthesized Return key runs the full lookup path, including the barcode
                    // check and the selling-price question.
                    txtItemLookup_KeyDown(sender, new KeyEventArgs(Keys.Return));
                }
            }
        }

        /// <summary>
        /// A double click on the total column opens the discount dialog for the line. A double
        /// click on any other column opens the item information dialog.
        /// </summary>
        private void dgvRestuOrder_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative row index means the column header was clicked, and there is no line to
            // open.
            if (e.RowIndex < 0) { return; }

            var soldItem = dgvRestuOrder.Rows[e.RowIndex].Cells[2].Tag as VMRestuOrderItemSold;
            if (soldItem != null)
            {
                // Column 3 holds the line total. After a confirmed discount change, the order
                // totals are recalculated before the cell shows the line's new ItemTotal.
                if (e.ColumnIndex == 3)//Item Discount
                {
                    using (SaleOrderItemDiscountSelectionDialog l_Dlg = new SaleOrderItemDiscountSelectionDialog(soldItem))
                    {
                        if (l_Dlg.ShowDialog(FindForm()) == System.Windows.Forms.DialogResult.OK)
                        {
                            CalcaulteTotal();
                            dgvRestuOrder.CurrentRow.Cells[3].Value = CFormatHelper.FormatNumber(soldItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }
                }
                else
                {
                    using (ItemInfoDialog l_Dlg = new ItemInfoDialog()
                    {
                        _Item = soldItem.Item,
                        _SoldItem = soldItem
                    })
                    {
                        l_Dlg.ShowDialog(FindForm());
                    }
                }
            }
            else
            {
                var soldModifier = dgvRestuOrder.Rows[e.RowIndex].Cells[2].Tag as VMRestuOrderItemModifierSold;
                if (soldModifier != null)
                {
                    if (e.ColumnIndex == 3)//Item Discount
                    {
                        // Modifiers can be discounted only when their line total is above zero. A
                        // zero total, as for a free modifier, makes the double click do nothing.
                        if (soldModifier.ItemTotal > 0)
                        {
                            using (SaleOrderItemDiscountSelectionDialog l_Dlg = new SaleOrderItemDiscountSelectionDialog(soldModifier))
                            {
                                if (l_Dlg.ShowDialog(FindForm()) == System.Windows.Forms.DialogResult.OK)
                                {
                                    CalcaulteTotal();
                                    dgvRestuOrder.CurrentRow.Cells[3].Value = CFormatHelper.FormatNumber(soldModifier.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }
                    else
                    {
                        using (ItemInfoDialog l_Dlg = new ItemInfoDialog()
                        {
                            _Item = soldModifier.Item,
                            _SoldItem = CValueIjector.InjectFrom<VMRestuOrderItemSold>(new VMRestuOrderItemSold(), soldModifier)
                        })
                        {
                            l_Dlg.ShowDialog(FindForm());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor over column 0 when that row has preparation notes, and the default
        /// cursor everywhere else.
        /// </summary>
        private void dgvRestuOrder_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            bool l_Found = false;
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                object hasNotesTag = this.dgvRestuOrder.Rows[e.RowIndex].Cells[0].Tag;
                if (null != hasNotesTag)
                {
                    // The Tag in column 0 is set to true or false by the notes editor. CTypeHelper
                    // converts it to a boolean, with false as the default.
                    if (CTypeHelper.ToBoolean(hasNotesTag, false).Value)
                    {
                        l_Found = true;
                        // The cursor is assigned only when it differs, so moving between cells
                        // does not reset the same cursor again and again.
                        if (dgvRestuOrder.Cursor != Cursors.Hand)
                        {
                            dgvRestuOrder.Cursor = Cursors.Hand;
                        }
                    }
                }
            }
            if (!l_Found)
            {
                if (dgvRestuOrder.Cursor != Cursors.Default)
                {
                    dgvRestuOrder.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// On a mouse press over a data cell, highlights the row's item group. A press on column 0
        /// also opens that line's preparation notes for editing.
        /// </summary>
        private void dgvRestuOrder_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo l_HTI = this.dgvRestuOrder.HitTest(e.X, e.Y);

            if (l_HTI.Type == DataGridViewHitTestType.Cell && l_HTI.RowIndex >= 0)
            {
                // Header hits and clicks outside the cells are filtered out above, so the row
                // index here is a valid data row.
                DataGridViewRow row = this.dgvRestuOrder.Rows[l_HTI.RowIndex];

                HighlightRestuSaleOrderItemsGroup(row, l_HTI.RowIndex);

                if (l_HTI.ColumnIndex == 0)
                {
                    // Moving the current cell to this row makes CurrentRow point at the clicked
                    // row, and the note icon updates below write through CurrentRow.
                    dgvRestuOrder.CurrentCell = row.Cells[2];

                    VMRestuOrderItemSold soldItem = (row.Cells[2].Tag as VMRestuOrderItemSold);
                    VMRestuOrderItemModifierSold soldModifier = (row.Cells[2].Tag as VMRestuOrderItemModifierSold);


                    // The dialog opens only when the line already has instructions. A click on a
                    // blank note cell does nothing.
                    if (soldItem != null && !String.IsNullOrWhiteSpace(soldItem.PreparationInstructions))
                    {
                        using (PreparationInstructionsDialog l_Dlg = new PreparationInstructionsDialog(soldItem.ItemName, soldItem.PreparationInstructions))
                        {
                            if (l_Dlg.ShowDialog(FindForm()) == DialogResult.OK)
                            {
                                // Confirming empty instructions removes them, shows the blank icon
                                // and sets the Tag to false, so CellMouseEnter stops showing the
                                // hand cursor.
                                if (String.IsNullOrWhiteSpace(l_Dlg.PreparationInstructions))
                                {
                                    soldItem.PreparationInstructions = "";
                                    dgvRestuOrder.CurrentRow.Cells[0].Value = Properties.Resources.blank_transparent_16x16;
                                    dgvRestuOrder.CurrentRow.Cells[0].Tag = false;
                                }
                                else
                                {
                                    // Non-empty instructions are saved, the note icon is shown,
                                    // and the Tag is set to true.
                                    soldItem.PreparationInstructions = l_Dlg.PreparationInstructions;
                                    dgvRestuOrder.CurrentRow.Cells[0].Value = Properties.Resources.note_24x24;
                                    dgvRestuOrder.CurrentRow.Cells[0].Tag = true;
                                }
                            }
                        }
                    }

                    // The modifier branch follows the same rules as the sold-item branch, and only
                    // one of the two can match a given row.
                    if (soldModifier != null && !String.IsNullOrWhiteSpace(soldModifier.PreparationInstructions))
                    {
                        using (PreparationInstructionsDialog l_Dlg = new PreparationInstructionsDialog(soldModifier.ItemName, soldModifier.PreparationInstructions))
                        {
                            if (l_Dlg.ShowDialog(FindForm()) == DialogResult.OK)
                            {
                                if (String.IsNullOrWhiteSpace(l_Dlg.PreparationInstructions))
                                {
                                    soldModifier.PreparationInstructions = "";
                                    dgvRestuOrder.CurrentRow.Cells[0].Value = Properties.Resources.blank_transparent_16x16;
                                    dgvRestuOrder.CurrentRow.Cells[0].Tag = false;
                                }
                                else
                                {
                                    soldModifier.PreparationInstructions = l_Dlg.PreparationInstructions;
                                    dgvRestuOrder.CurrentRow.Cells[0].Value = Properties.Resources.note_24x24;
                                    dgvRestuOrder.CurrentRow.Cells[0].Tag = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the note, quantity and price columns at fixed widths, lets column 1 take the rest,
        /// and resizes the lookup box to fit beside its buttons.
        /// </summary>
        private void dgvRestuOrder_SizeChanged(object sender, EventArgs e)
        {
            dgvRestuOrder.Columns[0].Width = COL_WIDTH_NOTE_ICON;
            dgvRestuOrder.Columns[2].Width = COL_WIDTH_QUANTITY;
            dgvRestuOrder.Columns[3].Width = COL_WIDTH_PRICE;

            // For example, if the three fixed columns add up to 200 and the grid is 600 wide,
            // column 1 gets 600 - 200 - 6 - 5 = 389.
            dgvRestuOrder.Columns[1].Width = dgvRestuOrder.Width - COL_WIDTH_NOTE_ICON - COL_WIDTH_QUANTITY - COL_WIDTH_PRICE - 6 - 5; //6 scrollbar width and 5 to ignore column header's windows default margin

            // The lookup box takes the grid width less the five buttons on its row and a 40-pixel
            // allowance for their spacing.
            txtItemLookup.Width = dgvRestuOrder.Width -
                                    btnDeleteItemOrModifier.Width -
                                    btnPreparationInstructions.Width -
                                    btnAdjustItemQuantity.Width -
                                    btnAdjustPrice.Width -
                                    btnFind.Width - 40;


            SetViewSize();
        }

        /// <summary>
        /// Stores the amount from the shared numeric field as delivery charges or as a tip,
        /// depending on where the order came from, and then recalculates the totals.
        /// </summary>
        private void fldTipOrDeliveryCharges__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            if (RestuOrder == null)
            {
                return;
            }

            // When ValidateTimeStamp fails, the new value is not stored and the totals are not
            // recalculated.
            if (!ValidateTimeStamp())
            {
                return;
            }

            if (OrderSourceType == enRestuOrderSourceType.DeliveryApp)
            {
                // Delivery-app orders use this field for delivery charges. Dine-in, drive-thru and
                // take-away orders use it for a tip.
                RestuOrder.DeliveryCharges = fldTipOrDeliveryCharges._Value;
            }
            else if (OrderSourceType == enRestuOrderSourceType.DineIn)
            {
                RestuOrder.Tip = fldTipOrDeliveryCharges._Value;
            }
            else if (OrderSourceType == enRestuOrderSourceType.DriveThru || OrderSourceType == enRestuOrderSourceType.TakeAway)
            {
                RestuOrder.Tip = fldTipOrDeliveryCharges._Value;
            }
            // Any other source type stores nothing, but the totals are still recalculated.
            CalcaulteTotal();
        }

        /// <summary>
        /// The type is read from rbServiceChargesFixed alone: fixed when it is checked, percent
        /// otherwise. So the result is the same whichever radio button raised the event.
        /// </summary>
        private void rbServiceChargesPercent_CheckedChanged(object sender, EventArgs e)
        {
            if (RestuOrder == null)
            {
                return;
            }
            if (rbServiceChargesFixed.Checked)
            {
                RestuOrder.ServiceChargesType = (byte)enServiceChargesType.FIXED;
            }
            else
            {
                RestuOrder.ServiceChargesType = (byte)enServiceChargesType.PERCENT;
            }
            // The amount field is read again here, so one value counts as a percentage or a fixed
            // amount depending on the type just set.
            RestuOrder.ServiceCharges = fldServiceChargesPercentOrFixedAmount._Value;
            CalcaulteTotal();
        }

        /// <summary>
        /// Does the same as the percent handler, so checking either button leaves the same type and
        /// amount on the order.
        /// </summary>
        private void rbServiceChargesFixed_CheckedChanged(object sender, EventArgs e)
        {
            if (RestuOrder == null)
            {
                return;
            }
            if (rbServiceChargesFixed.Checked)
            {
                RestuOrder.ServiceChargesType = (byte)enServiceChargesType.FIXED;
            }
            else
            {
                RestuOrder.ServiceChargesType = (byte)enServiceChargesType.PERCENT;
            }
            RestuOrder.ServiceCharges = fldServiceChargesPercentOrFixedAmount._Value;

            CalcaulteTotal();
        }

        /// <summary>
        /// A change to the amount also sets the type from the radio buttons again, so the type and
        /// amount on the order always match what is on screen.
        /// </summary>
        private void fldServiceChargesPercentOrFixedAmount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            if (RestuOrder == null)
            {
                return;
            }
            if (rbServiceChargesFixed.Checked)
            {
                RestuOrder.ServiceChargesType = (byte)enServiceChargesType.FIXED;
            }
            else
            {
                RestuOrder.ServiceChargesType = (byte)enServiceChargesType.PERCENT;
            }
            RestuOrder.ServiceCharges = fldServiceChargesPercentOrFixedAmount._Value;

            CalcaulteTotal();
        }
    }
}

/*
 * Handles this sale order control's keyboard shortcuts, its label clicks and hover tooltips, and
 * its item lookup box. A key from OnAppKeyDown_Handler reaches the same click handlers the buttons
 * and labels use, so each action has one code path. Pressing Enter in the lookup box resolves the
 * text against the LinkedPOS item cache, parsing weighing-scale barcodes first when they are
 * enabled, and then hands the item to GridSaleOrderItems. For right-to-left locales typed in
 * another input language, KeyDown and KeyPress share m_CaretLastPosition and m_KeyStrokeHandled to
 * place the caret by hand. Changes to the customer or delivery selection clear pending payments
 * and copy the customer into the other fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using ElteRio;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class SaleOrderControl : UserControl, ISalesTerminalView
    {
        #region Events

        /// <summary>
        /// Acts only when the application is active, the control is editable, and its own form is
        /// the foreground window, so keys pressed while another window has focus do nothing here.
        /// </summary>
        private void OnAppKeyDown_Handler(Keys _Key)
        {
            if (!CWin32NativeMethods.ApplicationIsActivated())
                return;

            if (m_ViewOnly)
                return;

            // The owner form handle is looked up lazily and cached. If the control is not yet on a
            // form, or the form has no handle yet, it stays zero and the lookup is tried again on
            // the next key.
            if (m_OwnerFormHandle == IntPtr.Zero)
            {
                Form ownerform;

                ownerform = this.FindForm();

                if (ownerform != null && ownerform.Handle != IntPtr.Zero)
                {
                    m_OwnerFormHandle = ownerform.Handle;
                }
            }

            // While the cached handle is still zero, the key is dropped unless the foreground
            // window handle is also zero.
            if (m_OwnerFormHandle != CWin32NativeMethods.GetForegroundWindow())
                return;

            // The match is exact on Control.ModifierKeys, so for example Ctrl+Shift+T reaches
            // neither the plain nor the Ctrl branch.
            switch (Control.ModifierKeys)
            {
                case Keys.None:
                    switch (_Key)
                    {
                        // Most plain function keys need both m_ShortCutKeysEnabled and the target
                        // button's Enabled state, so a shortcut cannot run an action whose button
                        // is disabled.
                        case Keys.F1:
                            if (btnHold.Enabled && m_ShortCutKeysEnabled)
                                this.btnHold_Click(btnHold, new EventArgs());
                            break;

                        case Keys.F4:
                            if (btnPay.Enabled && m_ShortCutKeysEnabled)
                                this.btnPay_Click(btnPay, new EventArgs());
                            break;

                        // F8 checks only m_ShortCutKeysEnabled and not btnVoid.Enabled.
                        case Keys.F8:
                            if (m_ShortCutKeysEnabled)
                                this.btnVoid_Click(btnVoid, new EventArgs());
                            break;

                        case Keys.F9:
                            if (btnClose.Enabled && m_ShortCutKeysEnabled)
                                this.btnClose_Click(btnClose, new EventArgs());
                            break;

                        case Keys.F10:
                            if (btnItemList.Enabled && m_ShortCutKeysEnabled)
                                this.btnItemList_Click(btnItemList, new EventArgs());
                            break;

                        // F11 puts focus in the lookup box and selects its text, so the next scan
                        // or typed code replaces what is there. It is gated on the item list
                        // button's state.
                        case Keys.F11:
                            if (btnItemList.Enabled && m_ShortCutKeysEnabled)
                            {
                                txtItemLookup.Focus();
                                txtItemLookup.SelectAll();
                            }
                            break;

                        case Keys.F12:
                            if (m_ShortCutKeysEnabled)
                                SaleOrderSearchAndOpen();
                            break;
                    }
                    break;

                // The Ctrl+T, D, G and R shortcuts ignore m_ShortCutKeysEnabled and rely on the
                // checks inside the handlers they call.
                case Keys.Control:
                    switch (_Key)
                    {
                        case Keys.T:
                            this.lblTaxAmount_Click(lblTaxAmount, new EventArgs());
                            break;

                        case Keys.D:
                            this.lblDiscountAmount_Click(lblDiscAmount, new EventArgs());
                            break;

                        case Keys.G:
                            this.lblShortCutCtrlGRedeemDiscountCoupons_Click(lblShortCutCtrlGRedeemDiscountCoupons, new EventArgs());
                            break;

                        case Keys.R:
                            // Called with a null sender because no control raised the request.
                            this.DeliverySelectionControl_OnPrintDeliveryOrder(null, new EventArgs());
                            break;

                        // Ctrl+F4 also requires at least one item in the grid. It passes the
                        // string "Ctrl+F4" as sender and null arguments, which lets btnPay_Click
                        // tell this path apart from a plain F4 or a button click.
                        case Keys.F4:
                            if (btnPay.Enabled && m_ShortCutKeysEnabled)
                            {
                                if (GridSaleOrderItems.SaleOrderItemCount > 0)
                                {
                                    this.btnPay_Click("Ctrl+F4", null);
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        private void lblDiscountAmount_MouseHover(object sndr, EventArgs evt)
        {
        }

        /// <summary>
        /// Returns silently when there is no order or it has no sold items, and opens the discount
        /// dialog only after a permission check.
        /// </summary>
        private void lblDiscountAmount_Click(object sndr, EventArgs evt)
        {
            if (GridSaleOrderItems.SaleOrder == null || GridSaleOrderItems.SaleOrder.SoldItems == null ||
                GridSaleOrderItems.SaleOrder.SoldItems.Count == 0)
                    {
                return;
                    }

            // When the check fails, the localized permission-not-found message is shown and no
            // dialog opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 134) != enReturnCode.Success)
            {
                enReturnCode NotFoundReturnCode = enReturnCode.AuthenticationPermissionNotFoundFail;
                // The text is looked up by the enum name, with the MsgMap entry for the current
                // language as the fallback.
                Msg.Err(CLocale.GetTextByName(NotFoundReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, NotFoundReturnCode]));
                return;
            }

            using (SaleOrderDiscountSelectionDialog dlg = new SaleOrderDiscountSelectionDialog()
                {
                    SaleOrder = GridSaleOrderItems.SaleOrder,
                })
                {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Payments recorded so far are dropped after a confirmed discount change, and
                    // FinalizeSaleOrder then recomputes the totals. This keeps old payment entries
                    // from standing against a changed amount. Cancelling the dialog leaves both
                    // untouched.
                    SaleOrder.PaymentEntryCollection.Clear();
                    SaleOrder.PaymentInfoList.Clear();
                    GridSaleOrderItems.FinalizeSaleOrder();

                }
            }
        }

        /// <summary>
        /// Uses the same empty-order guard and permission-failure message as the discount click,
        /// under its own permission number.
        /// </summary>
        private void lblShortCutCtrlGRedeemDiscountCoupons_Click(object sndr, EventArgs evt)
        {
            if (GridSaleOrderItems.SaleOrder == null || GridSaleOrderItems.SaleOrder.SoldItems == null ||
                    GridSaleOrderItems.SaleOrder.SoldItems.Count == 0)
            {
                return;
                    }

            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 82) != enReturnCode.Success)
            {
                enReturnCode NotFoundReturnCode = enReturnCode.AuthenticationPermissionNotFoundFail;
                Msg.Err(CLocale.GetTextByName(NotFoundReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, NotFoundReturnCode]));
                return;
            }

            // A dirty order is finalized first so that UnpaidUnsettled, passed below as the
            // coupon's DueAmount, reflects the current items.
            if (GridSaleOrderItems.SaleOrder.IsDirty)
            {
                GridSaleOrderItems.FinalizeSaleOrder();
            }

            m_SaleOrder = GridSaleOrderItems.SaleOrder; 

            using (ApplyDiscountCouponDialog dlg = new ApplyDiscountCouponDialog() { DueAmount = m_SaleOrder.UnpaidUnsettled })
            {
                // The dialog is owned by the containing form rather than shown unowned.
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                    GridSaleOrderItems.ApplyDiscountCoupon(dlg.DiscountCouponApplied);
                    // m_SaleOrder is read again from the grid after the coupon is applied, so the
                    // field matches what the grid now holds.
                    m_SaleOrder = GridSaleOrderItems.SaleOrder;
                }
            }
        }

        /// <summary>
        /// Builds the tax tooltip in up to two sections. The first is a single total of item-level
        /// tax, and the second is one line per invoice-level tax rule, with a dashed separator only
        /// when both are present.
        /// </summary>
        private void lblTaxAmount_MouseHover(object sndr, EventArgs evt)
        {
            this.lblTaxAmount.Cursor = Cursors.Hand;

            if (GridSaleOrderItems != null && GridSaleOrderItems.SaleOrder != null)
            {
                StringBuilder sb;

                sb = new StringBuilder();

                if (GridSaleOrderItems.SaleOrder.SoldItems != null && GridSaleOrderItems.SaleOrder.SoldItems.Count > 0)
                {
                    decimal totalitemslevel;
                    totalitemslevel = 0.0M;

                    // Only items with at least one applied tax rule add their PriceTaxAmount to
                    // the total. For example, items taxed at 1.50 and 2.25, plus one untaxed item,
                    // give "Items Tax = 3.75".
                    foreach (VMSaleOrderItemSold item in GridSaleOrderItems.SaleOrder.SoldItems)
                    {
                        if (item.AppliedTaxRuleList != null && item.AppliedTaxRuleList.Count > 0)
                        {
                            totalitemslevel += item.PriceTaxAmount;
                        }
                    }

                    // A total of zero or less leaves out the item line entirely.
                    if (totalitemslevel > 0)
                    {
                        sb.AppendFormat("{0} = {1}", CLocale.GetTextByName("ITEMS_TAX", "Items Tax"), CFormatHelper.FormatNumber(totalitemslevel, CLocale.DigitsAfterDecimalInAmount));
                        sb.AppendLine();
                    }
                }

                if (GridSaleOrderItems.SaleOrder.AppliedInvoiceTaxRuleList != null && GridSaleOrderItems.SaleOrder.AppliedInvoiceTaxRuleList.Count > 0)
                {
                    if (sb.Length > 0)
                    {
                        sb.AppendLine("---------------------------------------");
                    }

                    foreach (VMTaxDefinitionSold taxdefsold in GridSaleOrderItems.SaleOrder.AppliedInvoiceTaxRuleList)
                    {
                        // Tax type id 0 gets a percent sign after the rate, so a definition named
                        // Sales with rate 5 and a calculated 0.75 reads "Sales, 5.00% = 0.75" when
                        // two decimals are configured. Other type ids show the bare amount.
                        sb.AppendFormat("{0}, {1}{2} = {3}", taxdefsold.TaxDefinition.TaxDefinitionName,
                            CFormatHelper.FormatNumber(taxdefsold.TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount),
                            taxdefsold.TaxDefinition.TaxTypeIdFK == 0 ? "%" : "",
                            CFormatHelper.FormatNumber(taxdefsold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount)
                            );

                        sb.AppendLine();
                    }
                }

                // When both sections are empty, no title or balloon text is set.
                if (sb.Length > 0)
                {
                    m_CustomToopTip.Title = CLocale.GetTextByName("TAX", "Tax");
                    m_CustomToopTip.SetBalloonText(this.lblTaxAmount, sb.ToString());
                }
            }
        }

        /// <summary>
        /// Uses the same empty-order guard as the discount click but has no permission check. On OK
        /// it only refinalizes, leaving the recorded payments in place.
        /// </summary>
        private void lblTaxAmount_Click(object sndr, EventArgs evt)
        {
            if (GridSaleOrderItems.SaleOrder == null || GridSaleOrderItems.SaleOrder.SoldItems == null ||
                GridSaleOrderItems.SaleOrder.SoldItems.Count == 0)
                {
                return;
                }

            using (SaleOrderTaxSelectionDialog dlg = new SaleOrderTaxSelectionDialog()
            {
                SaleOrder = GridSaleOrderItems.SaleOrder,
            })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    GridSaleOrderItems.FinalizeSaleOrder();
                }
            }
        }

        /// <summary>
        /// Shows one tooltip line per earned discount coupon, on the total label. Nothing is set
        /// when the order has no earned coupons.
        /// </summary>
        private void lblTotal_MouseHover(object sndr, EventArgs evt)
        {
            if (GridSaleOrderItems != null && GridSaleOrderItems.SaleOrder != null && GridSaleOrderItems.SaleOrder.EarnedDiscountCouponsList != null && GridSaleOrderItems.SaleOrder.EarnedDiscountCouponsList.Count > 0)
            {
                StringBuilder sb;

                sb = new StringBuilder();

                foreach (VMDiscountCouponsIssuedEarned discountcouponisssuedearned in GridSaleOrderItems.SaleOrder.EarnedDiscountCouponsList)
                {
                    // Here coupon type id 1 is the one that gets the percent sign; the tax tooltip
                    // uses id 0 for this. A coupon at 10 percent worth 4 then reads "Name, 10.00%
                    // = 4.00" with two decimals.
                    sb.AppendFormat("{0}, {1}{2} = {3}", discountcouponisssuedearned.DiscountCouponDefinition.DiscountCouponDefinitionName,
                        CFormatHelper.FormatNumber(discountcouponisssuedearned.DiscountCouponDefinition.DiscountCouponAmountOrPercent, CLocale.DigitsAfterDecimalInAmount),
                        discountcouponisssuedearned.DiscountCouponDefinition.DiscountCouponTypeIdFK == 1 ? "%" : "",
                        CFormatHelper.FormatNumber(discountcouponisssuedearned.DiscountCouponAmount, CLocale.DigitsAfterDecimalInAmount)
                    );

                    sb.AppendLine();
                }

                m_CustomToopTip.Title = CLocale.GetTextByName("DISCOUNT_COUPON", "Discount Coupon");
                m_CustomToopTip.SetBalloonText(this.lblTotalAmount, sb.ToString());
            }
        }

        #endregion

        #region User Events

        private void txtItemLookup_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is the only key that looks up an item. Every key, Enter included, then reaches
            // the right-to-left caret handling further down.
            if (e.KeyCode == Keys.Enter)
            {
                #region First Priority : Product From Cache

                if (CClientContext.Current != null && CClientContext.Current.LinkedPOS != null)
                {
                    VMItem item = null;

                    CWeighingScaleBarcodeDetails weighingScaleBarcodeDetails = null;
                    string itemcode;

                    // A null Text is treated as empty, and surrounding spaces are trimmed before
                    // the lookup.
                    itemcode = (txtItemLookup.Text ?? "").Trim();

                    decimal quantity = 0.0M;
                    decimal price;
                    price = 0.0M;
                    decimal Additionaldiscount = 0.0M;

                    // The weighing-scale path is taken only when the feature is on, the prefix is
                    // not blank, and the typed code begins with that prefix.
                    if (CRuntimeSettings.IsWeighingScaleBarcodesEnabled && !string.IsNullOrWhiteSpace(CRuntimeSettings.WeighingScaleBarcodePrefix) && itemcode.StartsWith(CRuntimeSettings.WeighingScaleBarcodePrefix))
                    {
                        try
                        {
                            // The barcode is split by the runtime settings into an item code and a
                            // quantity, which then replace the typed code and the zero quantity.
                            weighingScaleBarcodeDetails = itemcode.ProcessWeighingScaleBarcode(CRuntimeSettings.WeighingScaleBarcodePrefix, CRuntimeSettings.WeighingScaleBarcodeItemCodeLength,
                                CRuntimeSettings.WeighingScaleBarcodeContains, CRuntimeSettings.WeighingScaleBarcodePriceOrQuantityStartPosition,
                                CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity, CRuntimeSettings.WeighingScaleBarcodeRemoveLeadingZeros,
                                CRuntimeSettings.WeighingScaleBarcodeRemoveTrailingZeros, CRuntimeSettings.WeighingScaleBarcodeHasLastDigitAsValidationDigit);

                            itemcode = weighingScaleBarcodeDetails.ItemCode;
                            quantity = weighingScaleBarcodeDetails.Quantity;
                        }
                        catch
                        {
                            // When parsing throws, the lookup falls back to the raw trimmed text.
                            // In that case the quantity stays 0 and weighingScaleBarcodeDetails
                            // stays null.
                            itemcode = (txtItemLookup.Text ?? "").Trim();
                        }

                        item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsByCodeAndName(itemcode);

                        if (item != null)
                        {
                            if (item.StatusIdFK == (int)enStatus.Active)
                            {
                                // Items priced at zero or below, other than weighing-scale items,
                                // need the user to confirm. Declining marks the keystroke handled
                                // and keeps the text in the box so it can be corrected.
                                if (item.SellingPricePerUnit <= 0 && item.ItemType != (int)enItemType.weighingscaleitems)
                                {
                                    if (Msg.Question(string.Format(CLocale.GetTextByName("QSTN_VALUE_INCORRECT", "Value of {0} appears to be incorrect. Do you want to continue?"), CLocale.GetTextByName("SELLING_PRICE", "Selling Price"))) != DialogResult.Yes)
                                    {
                                        e.Handled = m_KeyStrokeHandled = true;
                                        return;
                                    }
                                }

                                // Price and additional discount start at 0 and are passed by
                                // reference, so AddOrUpdateItem can write back values. They are
                                // not read here afterwards.
                                GridSaleOrderItems.AddOrUpdateItem(item, weighingScaleBarcodeDetails, quantity, ref price, ref Additionaldiscount);

                                txtItemLookup.Text = "";
                                txtItemLookup.Focus();
                            }
                            else
                            {
                                // An item found in the cache but not active is reported with the
                                // same not-found message as a missing one, and the box is cleared.
                                Msg.Err(string.Format(CLocale.GetTextByName("ITEM_CODE_OR_NAME_NOT_FOUND", "Item {0} Not Found"), txtItemLookup.Text));

                                txtItemLookup.Text = "";
                                txtItemLookup.Focus();
                            }
                        }
                        else if (weighingScaleBarcodeDetails != null)
                        {
                            if (!string.IsNullOrWhiteSpace(itemcode))
                            {
                                Msg.Err(string.Format(CLocale.GetTextByName("ERR_WEIGHING_SCALE_ITEM_CODE_NOT_FOUND", "Weighing Scale Item Code [{0}] not found."), itemcode));
                            }
                            else
                            {
                                Msg.Err(string.Format(CLocale.GetTextByName("ERR_WEIGHING_SCALE_ITEM_CODE_NOT_FOUND", "Weighing Scale Item Code [{0}] not found."), "Empty"));
                            }
                        }
                    }
                    else
                    {
                        item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsByCodeAndName(itemcode);

                        if (item != null)
                        {
                            // The quantity falls back from the default selling quantity to the
                            // minimum selling quantity to 1. For example, a default of 0 and a
                            // minimum of 0.5 add 0.5.
                            quantity = item.DefaultSellingQuantity > 0 ? item.DefaultSellingQuantity :
                                item.MinimumSellingQuantity > 0 ? item.MinimumSellingQuantity : 1;

                            if (item.StatusIdFK == (int)enStatus.Active)
                            {
                                if (item.SellingPricePerUnit <= 0 && item.ItemType != (int)enItemType.weighingscaleitems)
                                {
                                    if (Msg.Question(string.Format(CLocale.GetTextByName("QSTN_VALUE_INCORRECT", "Value of {0} appears to be incorrect. Do you want to continue?"), CLocale.GetTextByName("SELLING_PRICE", "Selling Price"))) != DialogResult.Yes)
                                    {
                                        e.Handled = m_KeyStrokeHandled = true;
                                        return;
                                    }
                                }

                                GridSaleOrderItems.AddOrUpdateItem(item, null, quantity, ref price, ref Additionaldiscount);

                                txtItemLookup.Text = "";
                                txtItemLookup.Focus();
                            }
                            else
                            {
                                Msg.Err(string.Format(CLocale.GetTextByName("ITEM_CODE_OR_NAME_NOT_FOUND", "Item {0} Not Found"), txtItemLookup.Text));

                                txtItemLookup.Text = "";
                                txtItemLookup.Focus();
                            }
                        }
                        else
                        {
                            Msg.Err(string.Format(CLocale.GetTextByName("ITEM_CODE_OR_NAME_NOT_FOUND", "Item {0} Not Found"), txtItemLookup.Text));

                            txtItemLookup.Text = "";
                            txtItemLookup.Focus();
                        }
                    }
                }

                #endregion
            }

            // Caret handling runs only for right-to-left locales when the text is translatable and
            // the current input language differs from the locale language.
            if (CLocale.RightToLeft && _isInputTranslateable)
            {
                if (string.Compare(InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, CLocale.LanguageISO, true) == 0) return;

                Keys eKeys = e.KeyCode;

                // Arrow keys without Shift move the stored caret instead of the TextBox's own
                // caret. Left and Up never go below 0, and the key is consumed.
                switch  (eKeys)
                {
                    case Keys.Left:
                    case Keys.Up:
                        if (!e.Shift)
                        {
                            if (m_CaretLastPosition > 0) m_CaretLastPosition--;
                            txtItemLookup.SelectionStart = m_CaretLastPosition;
                            e.Handled = true;
                        }
                        break;
                    case Keys.Right:
                    case Keys.Down:
                        if (!e.Shift)
                        {
                            // After stepping right, the position is read back from SelectionStart,
                            // which the TextBox limits to the text length, so the stored caret
                            // cannot run past the end.
                            m_CaretLastPosition++;
                            txtItemLookup.SelectionStart = m_CaretLastPosition;
                            m_CaretLastPosition = txtItemLookup.SelectionStart;
                            e.Handled = true;
                        }
                        break;
                    // Escape, Print Screen, Scroll Lock and F1 to F9, F11 and F12 are consumed so
                    // they take no part in the editing below. F10 is not in this list.
                    case Keys.Escape:
                    case Keys.Print:
                    case Keys.Snapshot:
                    case Keys.F1:
                    case Keys.F2:
                    case Keys.F3:
                    case Keys.F4:
                    case Keys.F5:
                    case Keys.F6:
                    case Keys.F7:
                    case Keys.F8:
                    case Keys.F9:
                    case Keys.F11:
                    case Keys.F12:
                    case Keys.Scroll:
                        e.Handled = true;
                        break;
                }

                if (e.Handled) return;

                try
                {
                    // When text is selected and the key is not Escape, an F-key shortcut, Shift or
                    // Ctrl, the selection is removed first and the caret is returned to the stored
                    // position. Any exception from this editing is swallowed.
                    if (txtItemLookup.SelectionLength > 0 || txtItemLookup.SelectedText.Length > 0)
                    {
                        eKeys = e.KeyCode;
                        if (!((eKeys == Keys.Escape || (eKeys >= Keys.F1 && eKeys <= Keys.F9) || (eKeys >= Keys.F11 && eKeys <= Keys.F12)) || e.Shift || e.Control))
                        {
                            txtItemLookup.Text = txtItemLookup.Text.Remove(txtItemLookup.SelectionStart, txtItemLookup.SelectionLength);
                            txtItemLookup.SelectionStart = m_CaretLastPosition;
                            e.Handled = true;
                        }
                    }
                }
                catch { }

                // The flag is true only for printable keys: digits, letters, space and the listed
                // punctuation. KeyPress copies it into e.Handled, which suppresses the default
                // insertion of those characters.
                m_KeyStrokeHandled = ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
                        (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) ||
                            e.KeyCode == Keys.Space || e.KeyCode == Keys.Oemcomma || e.KeyCode == Keys.OemPeriod ||
                                e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemQuestion ||
                                    e.KeyCode == Keys.OemPipe || e.KeyCode == Keys.OemBackslash || e.KeyCode == Keys.OemSemicolon ||
                                        e.KeyCode == Keys.OemQuotes || e.KeyCode == Keys.OemOpenBrackets || e.KeyCode == Keys.OemCloseBrackets);

                if (m_CaretLastPosition >= 0 && m_CaretLastPosition < txtItemLookup.Text.Length)
                {
                    int length = txtItemLookup.Text.Length;
                    if ((txtItemLookup.Text.Length > length))
                    {
                        m_CaretLastPosition = m_CaretLastPosition + 1;
                        txtItemLookup.SelectionStart = m_CaretLastPosition;
                    }
                }
                else
                {
                    // When the stored caret is at or past the end of the text, it moves forward by
                    // one and becomes the selection start.
                    m_CaretLastPosition = m_CaretLastPosition + 1;
                    txtItemLookup.SelectionStart = m_CaretLastPosition;
                }
            }
        }

        /// <summary>
        /// Runs under the same right-to-left and input-language condition as KeyDown, without the
        /// translatable check. The caret goes to the stored position when that is inside the text,
        /// and otherwise to the end.
        /// </summary>
        private void txtItemLookup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CLocale.RightToLeft && !(string.Compare(InputLanguage.CurrentInputLanguage.Culture.TwoLetterISOLanguageName, CLocale.LanguageISO, true) == 0))
            {
                if (m_CaretLastPosition >= 0 && m_CaretLastPosition < txtItemLookup.Text.Length)
                {
                    txtItemLookup.SelectionStart = m_CaretLastPosition;
                    e.Handled = m_KeyStrokeHandled;
                }
                else
                {
                    txtItemLookup.SelectionStart = txtItemLookup.Text.Length;
                    e.Handled = m_KeyStrokeHandled;
                }
            }
        }

        /// <summary>
        /// The wrapper panel's height is the text box height plus twice each padding and margin.
        /// For example, a 24-pixel box with padding 2/2 and margins 3/3 gives 24+4+4+6+6 = 44, and
        /// view-only mode adds 4 for 48.
        /// </summary>
        private void txtItemLookup_SizeChanged(object sender, EventArgs e)
        {
            if (m_ViewOnly)
            {
                pnlItemLookpWrapper.Height = txtItemLookup.Height + pnlItemLookpWrapper.Padding.Top * 2 + pnlItemLookpWrapper.Padding.Bottom * 2 + txtItemLookup.Margin.Top * 2 + txtItemLookup.Margin.Bottom * 2;
                pnlItemLookpWrapper.Height += 4;
            }
            else
            {
                pnlItemLookpWrapper.Height = txtItemLookup.Height + pnlItemLookpWrapper.Padding.Top * 2 + pnlItemLookpWrapper.Padding.Bottom * 2 + txtItemLookup.Margin.Top * 2 + txtItemLookup.Margin.Bottom * 2;
            }

            // The item list button is kept the same height as the text box.
            btnItemList.Height = txtItemLookup.Height;
        }

        /// <summary>
        /// Changing the customer drops any payments entered so far and resets the delivery
        /// selection before the new customer is assigned. The grid and the delivery control then
        /// each get their own VMAccounts built from the selection.
        /// </summary>
        private void fldCustomerSelection__TextChanged(CustomerSelectionControl _Field)
        {
            SaleOrder.PaymentEntryCollection.Clear();
            SaleOrder.PaymentInfoList.Clear();

            fldDeliverySelection.Reset();

            GridSaleOrderItems.Customer = new VMAccounts(fldCustomerSelection.Customer);
            fldDeliverySelection.Customer = new VMAccounts(fldCustomerSelection.Customer);
        }

        /// <summary>
        /// Mirrors a delivery choice back into m_Customer, the customer field and the grid, each as
        /// a separate VMAccounts. It also drops pending payments and copies the delivery order
        /// number onto the sale order.
        /// </summary>
        public void fldDeliverySelection_TextChanged(DeliverySelectionControl _DeliverySelectionControl)
        {
            SaleOrder.PaymentEntryCollection.Clear();
            SaleOrder.PaymentInfoList.Clear();

            m_Customer = new VMAccounts(_DeliverySelectionControl.Customer);

            fldCustomerSelection.Customer = new VMAccounts(_DeliverySelectionControl.Customer);
            GridSaleOrderItems.Customer = new VMAccounts(_DeliverySelectionControl.Customer);

            SaleOrder.DeliveryOrderNumber = _DeliverySelectionControl.DeliveryOrderNumber;
        }

        /// <summary>
        /// The item-level buttons are forwarded unchanged to the grid's handlers, which act on its
        /// selected row.
        /// </summary>
        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            GridSaleOrderItems.btnDeleteItem_Click(sender, e);
        }

        private void btnAdditionalInformation_Click(object sender, EventArgs e)
        {
            GridSaleOrderItems.btnAdditionalInformation_Click(sender, e);
        }

        private void btnAdjustItemQuantity_Click(object sender, EventArgs e)
        {
            GridSaleOrderItems.btnAdjustItemQuantity_Click(sender, e);
        }

        private void btnAdjustPrice_Click(object sender, EventArgs e)
        {
            GridSaleOrderItems.btnAdjustPrice_Click(sender, e);
        }

        #endregion

        protected void ApplyRuntimeSettings()
        {
        }
    }
}

/*
 * Prints a rider delivery receipt after saving the order, checks with the server that an order is
 * unchanged and still at the expected status, rebuilds the order's sold items and totals from the
 * grid rows, and recolors row groups and toggles buttons. The shared state is RestuOrder, the grid
 * dgvRestuOrder and the group list m_RestuOrderItems. CalcaulteTotal is the hub: highlighting
 * calls it after recoloring, and it ends by calling EnableDisableButtons, so button states follow
 * each total refresh. Server work goes through CClientContext.Current.LinkedPOS and reports
 * success as enReturnCode.NoError.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FastReport;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class RestuOrderGrid : UserControl
    {
        /// <summary>
        /// Saves the current order, then prints its receipt with a delivery-address text. With no
        /// delivery address set it shows an error and neither saves nor prints. The order is saved
        /// as wholly unpaid: paid and received amounts are zeroed and UnpaidUnsettled takes the
        /// whole GrandTotal, so a 25.00 total is stored as 0.00 paid and 25.00 unpaid.
        /// </summary>
        public void PrintDeliveryOrderForRider()
        {
            if (OrderDeliveryAddress == null)
            {
                Msg.Err(CLocale.GetTextByName("DELIVERY_ADDRESS_EMPTY", "Delivery Address must be provided."), null);
                return;
            }
            
            // Copies account identity and postal fields from Customer onto the order, so the saved
            // order reflects the customer selected at this moment.
            RestuOrder.AccountIdFK = Customer.AccountIdPK;
            RestuOrder.AccountNumber = Customer.AccountNumber;
            RestuOrder.AccountName = Customer.AccountName;
            RestuOrder.PostalAddress = Customer.PostalAddress;
            RestuOrder.City = Customer.City;
            RestuOrder.StateOrProvince = Customer.StateOrProvince;
            RestuOrder.ZipCode = Customer.ZipCode;
            RestuOrder.CountryISOFK = Customer.CountryISOFK;
            RestuOrder.CountryName = Customer.CountryName;
            RestuOrder.PaidSettled = 0.0m;
            RestuOrder.TotalOfRcvdInstruments = 0.0m;
            RestuOrder.UnpaidUnsettled = RestuOrder.GrandTotal;
            RestuOrder.ChangeReturnedAsCash = 0.0m;
            if (RestuOrder.ChangeReturnedAsCash < 0.0m)
            {
                RestuOrder.ChangeReturnedAsCash = 0.0m;
            }
            // Order type is set to 0, and the day, office and sales desk come from the current
            // runtime session and user before saving.
            RestuOrder.OrderTypeIdFK = 0;
            RestuOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
            RestuOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            RestuOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            // Creation fields are stamped only for a new order; the modification fields below are
            // stamped on every save.
            if (RestuOrder.Action == enAction.Add)
            {
                RestuOrder.CreatedDate = CUtility.GetCurrentDateTime();
                RestuOrder.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                RestuOrder.CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            }
            RestuOrder.ModifiedDate = CUtility.GetCurrentDateTime();
            RestuOrder.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            RestuOrder.ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            // On any code other than NoError the error is handled and the method returns, so
            // nothing is printed and Action keeps its previous value.
            enReturnCode returnCode = CClientContext.Current.LinkedPOS.SaveUpdateRestuOrder(RestuOrder);
            if (returnCode != enReturnCode.NoError)
            {
                HandleError(returnCode);
                return;
            }
            // After a successful save the order is marked Edit, so a later save is not treated as
            // a new order and the creation stamps are not set again.
            RestuOrder.Action = enAction.Edit;
            StringBuilder stringBuilder = new StringBuilder();
            // Builds the address text as "Label : value," pairs, skipping blank fields. Mobile
            // wins over phone, so at most one contact number appears. For example, a mobile of 555
            // and a city of X give "Mobile : 555,City : X," including the trailing comma.
            if (!string.IsNullOrWhiteSpace(OrderDeliveryAddress.Mobile))
            {
                stringBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("MOBILE", "Mobile"), OrderDeliveryAddress.Mobile);
            }
            else if (!string.IsNullOrWhiteSpace(OrderDeliveryAddress.Phone))
            {
                stringBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("PHONE", "Phone"), OrderDeliveryAddress.Phone);
            }
            if (!string.IsNullOrWhiteSpace(OrderDeliveryAddress.FlatOrHouse))
            {
                stringBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("FLAT_OR_HOUSE"), OrderDeliveryAddress.FlatOrHouse);
            }
            if (!string.IsNullOrWhiteSpace(OrderDeliveryAddress.AreaOrBlock))
            {
                stringBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("AREA_OR_BLOCK"), OrderDeliveryAddress.AreaOrBlock);
            }
            if (!string.IsNullOrWhiteSpace(OrderDeliveryAddress.Address))
            {
                stringBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("ADDRESS"), OrderDeliveryAddress.Address);
            }
            if (!string.IsNullOrWhiteSpace(OrderDeliveryAddress.City))
            {
                stringBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("CITY"), OrderDeliveryAddress.City);
            }
            if (!string.IsNullOrWhiteSpace(OrderDeliveryAddress.StateOrProvince))
            {
                stringBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("STATE_OR_PROVINCE"), OrderDeliveryAddress.StateOrProvince);
            }
            if (!string.IsNullOrWhiteSpace(OrderDeliveryAddress.ZipCode))
            {
                stringBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("ZIP_POSTAL_CODE"), OrderDeliveryAddress.ZipCode);
            }
            if (!string.IsNullOrWhiteSpace(OrderDeliveryAddress.CountryName))
            {
                stringBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("COUNTRY"), OrderDeliveryAddress.CountryName);
            }
            // The receipt gets the saved order and the address text, with the form hosting this
            // control passed as the owner.
            CReportManagerEx.PrintRestuOrderReceipt(RestuOrder, stringBuilder.ToString(), FindForm(), false, false);
            stringBuilder.Clear();
            stringBuilder.Length = 0;
            stringBuilder = null;
        }

        /// <summary>
        /// Returns true unless a saved order (non-blank id, Edit action) fails the server's
        /// Ora_Rowscn check. On a mismatch it warns, reloads the order and its account, and
        /// re-applies them with the current delivery details and address. It then returns false so
        /// the caller can drop its action, and it does so even when the reload fails. A null
        /// RestuOrder and new orders always pass.
        /// </summary>
        private bool ValidateTimeStamp()
        {
            if (RestuOrder != null && !string.IsNullOrWhiteSpace(RestuOrder.RestuOrderIdPK) && RestuOrder.Action == enAction.Edit && CClientContext.Current.LinkedPOS.ValidateRestuOrderTimestamp(RestuOrder.RestuOrderIdPK, RestuOrder.Ora_Rowscn) != enReturnCode.NoError)
            {
                Msg.Warn(CLocale.GetTextByName("WARN_ORDER_MODIFIED", "Order has been modified. Updated order will be loaded now."), null);
                VMRestuOrder _Result = null;
                // The reloaded order is only applied when the fetch succeeds and returns an
                // object; otherwise the control keeps the stale order.
                if (CClientContext.Current.LinkedPOS.GetRestuOrder(RestuOrder.RestuOrderIdPK, null, ref _Result) == enReturnCode.NoError && _Result != null)
                {
                    _Result.Action = enAction.Edit;
                    VMAccounts _Customer = null;
                    CClientContext.Current.LinkedPOS.GetAccount(_Result.AccountIdFK, ref _Customer);
                    SetRestuOrder(_Result, _Customer, OrderDeliveryDetails, OrderDeliveryAddress);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refreshes the order's stored Ora_Rowscn from the server so a later ValidateTimeStamp
        /// compares against the newest value. A null or empty result leaves the previous bytes in
        /// place.
        /// </summary>
        private void FetchAndSetTimestamp(VMRestuOrder _RestuOrder)
        {
            byte[] _Timestamp = null;
            CClientContext.Current.LinkedPOS.GetRestuOrderTimestamp(_RestuOrder.RestuOrderIdPK, ref _Timestamp);
            if (_Timestamp != null && _Timestamp.Length != 0)
            {
                _RestuOrder.Ora_Rowscn = _Timestamp;
            }
        }

        /// <summary>
        /// New orders (Action Add) count as open without a server call. Otherwise it reads the
        /// order header and returns true only when the status id is 0. A null result, another
        /// status, or any other return code shows an error and returns false.
        /// ERROR_RESTUORDERID_INVALID is handled like NoError, so the outcome then depends only on
        /// whether a result came back.
        /// </summary>
        private bool IsRestuOrderOpen(VMRestuOrder _RestuOrder)
        {
            bool result = true;
            if (_RestuOrder.Action != enAction.Add)
            {
                result = false;
                VMRestuOrder _Result = null;
                enReturnCode rc = CClientContext.Current.LinkedPOS.GetRestuOrderOnly(RestuOrder.RestuOrderIdPK, null, ref _Result);
                switch (rc)
                {
                    default:
                        Msg.Err(rc.ToString(), null);
                        break;
                    case enReturnCode.NoError:
                    case enReturnCode.ERROR_RESTUORDERID_INVALID:
                        if (_Result == null)
                        {
                            Msg.Err(CLocale.GetTextByName("ERRO_ORDER_NO_MORE_OPEN", "Order no more open. Action rejected."), null);
                        }
                        else if (_Result.RestuOrderStatusIdFK == 0)
                        {
                            result = true;
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName("ERRO_ORDER_NO_MORE_OPEN", "Order no more open. Action rejected."), null);
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same lookup as IsRestuOrderOpen but returns true when the status id is 1. A
        /// result with any other status returns false without a message; only a null result or an
        /// unexpected return code shows an error. New orders return true without a server call.
        /// </summary>
        private bool IsRestuOrderCompleted(VMRestuOrder _RestuOrder)
        {
            bool result = true;
            if (_RestuOrder.Action != enAction.Add)
            {
                result = false;
                VMRestuOrder _Result = null;
                enReturnCode rc = CClientContext.Current.LinkedPOS.GetRestuOrderOnly(RestuOrder.RestuOrderIdPK, null, ref _Result);
                switch (rc)
                {
                    default:
                        Msg.Err(rc.ToString(), null);
                        break;
                    case enReturnCode.NoError:
                    case enReturnCode.ERROR_RESTUORDERID_INVALID:
                        if (_Result == null)
                        {
                            Msg.Err(CLocale.GetTextByName("ERRO_ORDER_NO_MORE_OPEN", "Order no more open. Action rejected."), null);
                        }
                        else if (_Result.RestuOrderStatusIdFK == 1)
                        {
                            result = true;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Pay, save, prepare, serve and print need an order with status 0 and at least one grid
        /// row, while clear only needs rows. Prepare and pick/deliver/serve also require Edit mode,
        /// so a new unsaved order can be paid or saved but not sent on. The two charge fields
        /// follow status alone, whatever the row count.
        /// </summary>
        private void EnableDisableButtons()
        {
            int rowCount = dgvRestuOrder.Rows.Count;
            btnPay.Enabled = (RestuOrder != null && RestuOrder.RestuOrderStatusIdFK == 0 && rowCount > 0);
            btnSave.Enabled = (RestuOrder != null && RestuOrder.RestuOrderStatusIdFK == 0 && rowCount > 0);
            btnPrepare.Enabled = (RestuOrder != null && RestuOrder.RestuOrderStatusIdFK == 0 && rowCount > 0);
            btnPickOrDeliverOrServe.Enabled = (RestuOrder != null && RestuOrder.RestuOrderStatusIdFK == 0 && rowCount > 0);
            btnPrintOrder.Enabled = (RestuOrder != null && RestuOrder.RestuOrderStatusIdFK == 0 && rowCount > 0);
            btnClear.Enabled = rowCount > 0;
            if (RestuOrder == null || RestuOrder.Action != enAction.Edit)
            {
                btnPrepare.Enabled = false;
                btnPickOrDeliverOrServe.Enabled = false;
            }
            fldTipOrDeliveryCharges.Enabled = (RestuOrder != null && RestuOrder.RestuOrderStatusIdFK == 0);
            fldServiceChargesPercentOrFixedAmount.Enabled = (RestuOrder != null && RestuOrder.RestuOrderStatusIdFK == 0);
        }

        /// <summary>
        /// Does nothing unless the runtime setting allows it. The walk-in customer always shows a
        /// zero balance in the name label's color, with no server call. For other customers the
        /// balance is Credits minus Debits: credits of 150 and debits of 200 give -50, shown in
        /// red. A positive balance is green and zero uses the name color. If no statement comes
        /// back, the label keeps its previous text and color.
        /// </summary>
        private void ShowCustomerBalance()
        {
            if (CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal)
            {
                if (m_Customer.AccountIdPK == POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK)
                {
                    lblCustomerBalance.ForeColor = lblCustomerName.ForeColor;
                    lblCustomerBalance.Text = string.Format(" {0} : {1}", CLocale.GetTextByName("BALANCE", "Balance"), CFormatHelper.FormatNumber(0.0m, CLocale.DigitsAfterDecimalInAmount));
                }
                else
                {
                    VMAccountStatement _Result = null;
                    CClientContext.Current.LinkedPOS.GetAccountStatement(new string[1] { m_Customer.AccountIdPK }, ref _Result);
                    if (_Result != null)
                    {
                        decimal balance = _Result.Credits - _Result.Debits;
                        if (balance == 0m)
                        {
                            lblCustomerBalance.ForeColor = lblCustomerName.ForeColor;
                        }
                        else if (balance > 0m)
                        {
                            lblCustomerBalance.ForeColor = Color.Green;
                        }
                        else
                        {
                            lblCustomerBalance.ForeColor = Color.Red;
                        }
                        lblCustomerBalance.Text = string.Format(" {0} : {1}", CLocale.GetTextByName("BALANCE", "Balance"), CFormatHelper.FormatNumber(balance, CLocale.DigitsAfterDecimalInAmount));
                    }
                }
            }
        }

        /// <summary>
        /// Colors every row of the group tagged on _Row with the highlight color, except the row at
        /// _SelectedRowIndex. Every other group is reset by its position in m_RestuOrderItems: even
        /// positions get the default style and odd positions the alternate style. A null row or a
        /// row without a group changes nothing. StartIndex and EndIndex are inclusive grid row
        /// indexes and must lie within the grid.
        /// </summary>
        private void HighlightRestuSaleOrderItemsGroup(DataGridViewRow _Row, int _SelectedRowIndex = -1)
        {
            if (_Row == null)
            {
                return;
            }
            RestuSaleOrderItemsGroup selectedGroup = _Row.Tag as RestuSaleOrderItemsGroup;
            if (selectedGroup == null)
            {
                return;
            }
            try
            {
                // Sent with 0 here and with 1 in the finally block, so the pair always completes
                // and the grid is refreshed even if recoloring throws.
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, 11, 0, 0);
                DataGridViewCellCollection cells = null;
                int columnCount = dgvRestuOrder.Columns.Count;
                int startIndex = selectedGroup.StartIndex;
                int endIndex = selectedGroup.EndIndex;
                int groupCount = m_RestuOrderItems.Count;
                for (int i = 0; i < groupCount; i++)
                {
                    RestuSaleOrderItemsGroup group = m_RestuOrderItems[i];
                    // Groups are matched by reference, so only the exact group object from the
                    // row's Tag counts as selected.
                    if (group == selectedGroup)
                    {
                        for (int j = startIndex; j <= endIndex; j++)
                        {
                            cells = dgvRestuOrder.Rows[j].Cells;
                            // Skips the row at _SelectedRowIndex, leaving its style unchanged; the
                            // default of -1 skips no row.
                            if (j < startIndex || j > endIndex || j == _SelectedRowIndex)
                            {
                                continue;
                            }
                            for (int k = 0; k < columnCount; k++)
                            {
                                cells[k].Style.BackColor = m_RowHighlightColor;
                                cells[k].Style.ForeColor = SystemColors.HighlightText;
                            }
                        }
                        continue;
                    }
                    // Even and odd list positions alternate between the default and alternate
                    // styles, giving each group a banded look.
                    if (i % 2 == 0)
                    {
                        int groupStartIndex = group.StartIndex;
                        int groupEndIndex = group.EndIndex;
                        for (int rowIndex = groupStartIndex; rowIndex <= groupEndIndex; rowIndex++)
                        {
                            cells = dgvRestuOrder.Rows[rowIndex].Cells;
                            for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
                            {
                                cells[columnIndex].Style.BackColor = RowDefaultCellStyle.BackColor;
                                cells[columnIndex].Style.ForeColor = RowDefaultCellStyle.ForeColor;
                            }
                        }
                        continue;
                    }
                    int altStartIndex = group.StartIndex;
                    int altEndIndex = group.EndIndex;
                    for (int altRowIndex = altStartIndex; altRowIndex <= altEndIndex; altRowIndex++)
                    {
                        cells = dgvRestuOrder.Rows[altRowIndex].Cells;
                        for (int altColumnIndex = 0; altColumnIndex < columnCount; altColumnIndex++)
                        {
                            cells[altColumnIndex].Style.BackColor = RowAlternativeCellStyle.BackColor;
                            cells[altColumnIndex].Style.ForeColor = RowAlternativeCellStyle.ForeColor;
                        }
                    }
                }
                // Totals are recomputed after recoloring, and that call also refreshes the button
                // states.
                CalcaulteTotal();
            }
            finally
            {
                CWin32NativeMethods.SendMessage(dgvRestuOrder.Handle, 11, 1, 0);
                dgvRestuOrder.Refresh();
            }
        }

        /// <summary>
        /// Rebuilds RestuOrder.SoldItems from the grid, has FinalizeRestuOrder work out charges,
        /// discount, tax and total, and shows them in the labels. With no rows the charge fields
        /// become read-only and zeroed, the labels keep their old text, and only the buttons
        /// update. A null RestuOrder returns right after the field reset, so the buttons are not
        /// updated.
        /// </summary>
        private void CalcaulteTotal()
        {
            fldTipOrDeliveryCharges._ReadOnly = dgvRestuOrder.Rows.Count == 0;
            fldServiceChargesPercentOrFixedAmount._ReadOnly = dgvRestuOrder.Rows.Count == 0;
            if (dgvRestuOrder.Rows.Count == 0)
            {
                fldTipOrDeliveryCharges._Value = 0.0m;
                fldServiceChargesPercentOrFixedAmount._Value = 0.0m;
            }
            if (RestuOrder == null)
            {
                return;
            }
            RestuOrder.SoldItems.Clear();
            int count = dgvRestuOrder.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    // Each item row keeps its VMRestuOrderItemSold in column 2's Tag, and the rows
                    // right after it that hold a VMRestuOrderItemModifierSold are its modifiers,
                    // up to the first row that does not. For rows item A, modifier, modifier, item
                    // B, A gets both modifiers, i moves past them, and B is handled next.
                    VMRestuOrderItemSold soldItem = dgvRestuOrder.Rows[i].Cells[2].Tag as VMRestuOrderItemSold;
                    if (soldItem != null)
                    {
                        soldItem.RestuOrderIdFK = RestuOrder.RestuOrderIdPK;
                        RestuOrder.SoldItems.Add(soldItem);
                        // Modifier lists are rebuilt on each call, so repeated recalculation does
                        // not duplicate them, and each modifier is linked to its item's id.
                        soldItem.ItemModifiers.Clear();
                        for (int j = i + 1; j < count; j++)
                        {
                            VMRestuOrderItemModifierSold soldModifier = dgvRestuOrder.Rows[j].Cells[2].Tag as VMRestuOrderItemModifierSold;
                            if (soldModifier == null)
                            {
                                break;
                            }
                            soldModifier.RestuOrderItemIdFK = soldItem.RestuOrderItemIdPK;
                            soldItem.ItemModifiers.Add(soldModifier);
                            i++;
                        }
                    }
                }
                // The labels read totals back from RestuOrder after this call, so the displayed
                // values are whatever FinalizeRestuOrder leaves in ServiceChargesTotal and the
                // Grand fields.
                CClientContext.Current.LinkedPOS.FinalizeRestuOrder(RestuOrder);
                lblServiceChargesValue.Text = CFormatHelper.FormatNumber(RestuOrder.ServiceChargesTotal, CLocale.DigitsAfterDecimalInAmount);
                lblDiscountValue.Text = CFormatHelper.FormatNumber(RestuOrder.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                lblTaxValue.Text = CFormatHelper.FormatNumber(RestuOrder.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                lblTotal.Text = CFormatHelper.FormatNumber(RestuOrder.GrandTotal, CLocale.DigitsAfterDecimalInAmount);
            }
            EnableDisableButtons();
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

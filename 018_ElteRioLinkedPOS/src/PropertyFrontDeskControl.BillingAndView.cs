/*
 * Keeps the front-desk view of a property reservation in step with the database and with its own
 * totals, buttons and layout. The reservation held in m_PropertyReservation (also reached as
 * PropertyReservation) is the shared state: its status decides which action buttons are enabled,
 * and the rows of the charges and payments grids feed its totals. Before a change to an open
 * reservation is posted, the stored timestamp can be compared with the database, and the
 * reservation can be reloaded if another machine changed it. View size and grid settings pass
 * through a string dictionary, and SetViewSize applies the matching row heights, fonts and icon
 * sizes.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class PropertyFrontDeskControl : UserControl, ISalesTerminalView
    {
        /// <summary>
        /// Call this before making a change in a restu order. This checks the timestamp only if the restu order is open. So 
        /// first it is fetched from the db with cursor lock then timestamp compared.
        /// </summary>
        /// <returns>
        /// true: If order is open and timestamp is same.
        /// false: If timestamp is different. In this case this method will execute function to load the updated order into this view.
        ///        Caller should stop the current operation on get user alert stating order was modified and the updated version was loaded.
        /// </returns>
        private bool ValidateTimeStamp()
        {
            // The check runs only for a reservation that already has an id and is being updated; a
            // new or unloaded reservation skips the round trip and counts as valid.
            if (PropertyReservation != null
                && !String.IsNullOrWhiteSpace(PropertyReservation.PropertyReservationIdPK)
                && PropertyReservation.Action == enAction.Update)
            {
                // Only for open ticket
                // fetch header only to validate timestamp
                string sPropertyReservationId = PropertyReservation.PropertyReservationIdPK;
                // Ora_Rowscn is the timestamp captured when the reservation was loaded; any return
                // code other than Success is treated as a mismatch, not only a changed timestamp.
                enReturnCode lret = CClientContext.Current.LinkedPOS.ValidatePropertyReservationTimestamp(sPropertyReservationId, PropertyReservation.Ora_Rowscn);
                if (lret != enReturnCode.Success)
                {
                    Msg.Warn(CLocale.GetTextByName("WARN_ORDER_MODIFIED", "Order has been modified. Updated order will be loaded now."), null);
                    // The reload happens after the warning, so the user is told before the view is
                    // replaced; the caller gets false and should abandon what it was doing,
                    // because its local data is now the reloaded copy.
                    LoadPropertyReservation(sPropertyReservationId);
                    return false;
                }
            }
            // Reached for new reservations, for actions other than Update, and for a matching
            // timestamp.
            return true;
        }

        /// <summary>
        /// Sets latest timestamp for the given restu order in the fetched view model. Keypad button handlers call this to get the latest timestamp
        /// for the restu order. Then they keep this in the view model loaded locally and use with all the calls to Post APIs to the server.
        /// Post Order API validates the given timestamp with the one in db for the order during modify operation to ensure no other machine updated
        /// this order after the order was loaded in this machine and before the modification posted from this m/c. If this check fails then restuorder
        /// modification operation gets rejected.
        /// </summary>
        /// <param name="_RestuOrder"></param>
        private void FetchAndSetTimestamp(VMRestuOrder _RestuOrder)
        {
            byte[] byteTimestamp = null;
            // The timestamp comes back through the ref argument; starting it at null lets the
            // check below tell "nothing returned" apart from a real value.
            CClientContext.Current.LinkedPOS.GetRestuOrderTimestamp(_RestuOrder.RestuOrderIdPK, ref byteTimestamp);

            // A null or zero-length result leaves the order's existing Ora_Rowscn in place rather
            // than clearing it, so a failed fetch falls back to the older timestamp.
            if (byteTimestamp != null && byteTimestamp.Length > 0)
            {
                _RestuOrder.Ora_Rowscn = byteTimestamp;
            }
        }

        /// <summary>
        /// Checks the order state in db.
        /// </summary>
        /// <param name="_RestuOrder"></param>
        /// <returns>
        /// true: if the restu order is open and posting allowed from this m/c.
        /// false: if the restu order state is closed then response is false.
        /// </returns>
        private bool IsRestuOrderOpen(VMPropertyReservations _RestuOrder)
        {
            // If new order default return value is true. if current restro state is open then also return value must be true.
            bool bret = true;

            // An untouched (Original) reservation needs no server check and keeps the default
            // true; every other action starts at false and must prove the reservation is still
            // checked in.
            if (_RestuOrder.Action != enAction.Original)
            {
                bret = false;
                VMPropertyReservations restuOrder = null;
                enReturnCode lRetCode = CClientContext.Current.LinkedPOS.GetPropertyReservationOnly(_RestuOrder.PropertyReservationIdPK, ref restuOrder);
                // A row locked by another session still counts as a usable read here, so the
                // status below decides the result even when the lock could not be taken.
                if (lRetCode == enReturnCode.Success || lRetCode == enReturnCode.RowLockedWithNowaitOption)
                {
                    // A successful call with no row means the reservation no longer exists in the
                    // state the query looks for, which is reported the same way as a closed one.
                    if (restuOrder == null)
                    {
                        Msg.Err(CLocale.GetTextByName("ERRO_ORDER_NO_MORE_OPEN", "Order no more open. Action rejected."), null);
                    }
                    else if (restuOrder.PropertyReservationStatusIdFK == (int)enPropertyReservationStatus.CheckedIn)
                    {
                        // Only CheckedIn counts as open; BookingConfirmed or any other status
                        // falls through to the rejection message below.
                        bret = true;
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName("ERRO_ORDER_NO_MORE_OPEN", "Order no more open. Action rejected."), null);
                    }
                }
                else
                {
                    // Any other return code is shown by its enum name, and the result stays false.
                    Msg.Err(lRetCode.ToString(), null);
                }
            }

            // Callers get false after the user has already seen an error, so they only need to
            // stop, not report again.
            return bret;
        }

        /// <summary>
        /// Sets the six action buttons from the reservation status and today's date. With no
        /// reservation every button is off; a confirmed booking can be checked in on its start day
        /// or inside its stay; a checked-in stay can be checked out; other statuses can only be
        /// printed or cleared.
        /// </summary>
        private void EnableDisableButtons()
        {
            DateTime datetimeNow = DateTime.Now;
            // The early return keeps the status checks below from dereferencing a null
            // reservation.
            if (m_PropertyReservation == null)
            {
                btnCheckOut.Enabled = false;
                btnCheckIn.Enabled = false;

                btnReserve.Enabled = false;
                btnPrintReservation.Enabled = false;
                btnClear.Enabled = false;
                btnVoid.Enabled = false;

                return;
            }

            if (m_PropertyReservation.PropertyReservationStatusIdFK == (int)enPropertyReservationStatus.BookingConfirmed)
            {
                btnCheckOut.Enabled = false;
                btnCheckIn.Enabled = false;
                // Check-in is offered on the calendar day of ReserveFrom whatever the time, so a
                // guest arriving before the start hour is not blocked. Example: ReserveFrom day 1
                // at 14:00 and ReserveTo day 3 at 11:00; at day 1 09:00 the same-day test passes,
                // on day 2 the range test passes, and at day 3 12:00 neither passes so check-in
                // stays off.
                if (m_PropertyReservation.ReserveFrom.IsEqualDayMonthYear(datetimeNow))
                {
                    btnCheckIn.Enabled = true;
                }
                else if (datetimeNow > m_PropertyReservation.ReserveFrom && datetimeNow <= m_PropertyReservation.ReserveTo)
                {
                    btnCheckIn.Enabled = true;
                }

                btnReserve.Enabled = true;
                btnPrintReservation.Enabled = true;
                btnClear.Enabled = true;
                btnVoid.Enabled = true;
            }
            else if (m_PropertyReservation.PropertyReservationStatusIdFK == (int)enPropertyReservationStatus.CheckedIn)
            {
                // Check-in stays off once checked in, so the same stay cannot be checked in twice.
                btnCheckOut.Enabled = true;
                btnCheckIn.Enabled = false;

                btnReserve.Enabled = true;
                btnPrintReservation.Enabled = true;
                btnClear.Enabled = true;
                btnVoid.Enabled = true;
            }
            else
            {
                // For any status other than BookingConfirmed or CheckedIn, btnReserve is not set
                // here and keeps whatever Enabled state it had before.
                btnCheckOut.Enabled = false;
                btnCheckIn.Enabled = false;

                btnPrintReservation.Enabled = true;
                btnClear.Enabled = true;
                btnVoid.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the reservation totals from the grids and shows them on the labels. It needs
        /// m_PropertyReservation to be non-null, since the code reads and writes it without a
        /// check.
        /// </summary>
        private void CalculateReservationBilling()
        {
            decimal lTotal = 0;
            decimal lTotalDiscount = 0;
            decimal lTaxableSubTotal = 0;
            decimal lTaxTotal = 0;
            decimal lGrandTotal = 0;
            decimal lGrandTotalPayment = 0;

            VMPropertyReservationBilling item = null;
            foreach (DataGridViewRow row in GridPropertyCharges.Rows)
            {
                // Only rows whose Tag holds a billing item count; rows with any other or no Tag
                // are skipped.
                item = row.Tag as VMPropertyReservationBilling;
                if (item != null)
                {
                    // Sub-total and taxable sub-total both add BillingAmount, so before rounding
                    // they are always equal.
                    lTotal += item.BillingAmount;
                    lTaxableSubTotal += item.BillingAmount;
                    lTaxTotal += item.TaxAmount;
                    // Grand total is the sum of each row's NetBillingAmount, not sub-total plus
                    // tax computed here, so it follows whatever each item already holds.
                    lGrandTotal += item.NetBillingAmount;
                }
            }

            // Unless the reservation is flagged with customized discount rules (value exactly 1),
            // the applied loyalty rule list is emptied before the rules call, so rules from an
            // earlier pass do not carry over; a null flag counts as not customized.
            if (!m_PropertyReservation.HasCustomizedDiscountRules.HasValue || m_PropertyReservation.HasCustomizedDiscountRules.Value != 1)
            {
                m_PropertyReservation.AppliedLoyaltyDiscountRuleList.Clear();
            }
            // Each sum is rounded to the locale's number of decimal places once the loop ends, so
            // per-row fractions build up at full precision first.
            lTotal = Math.Round(lTotal, CLocale.DigitsAfterDecimalInAmount);
            lTotalDiscount = Math.Round(lTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
            lTaxableSubTotal = Math.Round(lTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            lTaxTotal = Math.Round(lTaxTotal, CLocale.DigitsAfterDecimalInAmount);
            lGrandTotal = Math.Round(lGrandTotal, CLocale.DigitsAfterDecimalInAmount);

            // The totals are stored on the reservation before the discount rules call, which
            // receives the whole reservation object.
            m_PropertyReservation.GrandSubTotal = Math.Round(lTotal, CLocale.DigitsAfterDecimalInAmount);
            m_PropertyReservation.GrandDiscountAmount = Math.Round(lTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
            m_PropertyReservation.GrandTaxableSubTotal = Math.Round(lTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            m_PropertyReservation.GrandTaxAmount = Math.Round(lTaxTotal, CLocale.DigitsAfterDecimalInAmount);
            m_PropertyReservation.GrandTotal = Math.Round(lGrandTotal, CLocale.DigitsAfterDecimalInAmount);

            enReturnCode lRetCode = enReturnCode.Undefined;
            // The labels below read from the reservation after this call, so any totals the call
            // sets on the reservation are what gets displayed.
            lRetCode = CClientContext.Current.LinkedPOS.ApplyPropertyLoyaltyDiscountRules(m_PropertyReservation);

            lblSubTotalValue.Text = CFormatHelper.FormatNumber(m_PropertyReservation.GrandSubTotal, CLocale.DigitsAfterDecimalInAmount);
            lblDiscountValue.Text = CFormatHelper.FormatNumber(m_PropertyReservation.GrandDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            lblTaxableValue.Text = CFormatHelper.FormatNumber(m_PropertyReservation.GrandTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            lblTaxValue.Text = CFormatHelper.FormatNumber(m_PropertyReservation.GrandTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            lblTotalValue.Text = CFormatHelper.FormatNumber(m_PropertyReservation.GrandTotal, CLocale.DigitsAfterDecimalInAmount);

            //Payment details
            VMPropertyReservationPayments pay = null;
            // Payment rows work the same way as charges: only rows tagged with a payment item add
            // their Amount.
            foreach (DataGridViewRow row in GridGuestPayments.Rows)
            {
                pay = row.Tag as VMPropertyReservationPayments;
                if (pay != null)
                {
                    lGrandTotalPayment += pay.Amount;
                }
            }
            // Paid and balance come from GrandTotal as it stands after the discount rules call.
            m_PropertyReservation.PaidSettled = Math.Round(lGrandTotalPayment, CLocale.DigitsAfterDecimalInAmount);
            // Example with two decimal places: GrandTotal 150.00 and payments 100.00 and 20.00
            // give PaidSettled 120.00 and UnpaidUnsettled 30.00; overpayment gives a negative
            // balance.
            m_PropertyReservation.UnpaidUnsettled = Math.Round(m_PropertyReservation.GrandTotal - lGrandTotalPayment, CLocale.DigitsAfterDecimalInAmount);

            // The due label shows GrandTotal, so it always matches the total label above.
            lblDueValue.Text = CFormatHelper.FormatNumber(m_PropertyReservation.GrandTotal, CLocale.DigitsAfterDecimalInAmount);
            lblPaidValue.Text = CFormatHelper.FormatNumber(m_PropertyReservation.PaidSettled, CLocale.DigitsAfterDecimalInAmount);
            lblBalanceValue.Text = CFormatHelper.FormatNumber(m_PropertyReservation.UnpaidUnsettled, CLocale.DigitsAfterDecimalInAmount);

        }

        /// <summary>
        /// Applies the current _ViewSize to tab item sizes, table row heights, toolbar fonts and
        /// button icons; it has to run again whenever _ViewSize changes for the layout to follow.
        /// </summary>
        protected void SetViewSize()
        {
            ctrlTabFrontDesk.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);
            ctrlBilling.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);
            lblBookingOrCheckedIn.Font = CLayoutConstants.GetMenuNameFont(_ViewSize);

            // Any exception inside, such as a row style index the table does not have, is
            // swallowed silently and leaves the remaining layout steps unapplied.
            try
            {
                // Sizes 08, 09, 11 and 12 have their own values; every other size, including
                // Size10, takes the default branch, which C# allows anywhere in the switch.
                switch (_ViewSize)
                {
                    case enSize.Size08:
                        tblBillingGrid.RowStyles[0].Height = 25;
                        tblBillingGrid.RowStyles[1].Height = 32;
                        tblBillAndTotal.RowStyles[0].Height = 32;

                        tblMainFrontDesk.RowStyles[1].Height = 55;

                        lblReservationNo.Font = SmallestToolbarLabelFont;
                        lblFloor.Font = SmallestToolbarValueFont;
                        lblFloorName.Font = SmallestToolbarLabelFont;
                        lblUnit.Font = SmallestToolbarValueFont;
                        lblUnitName.Font = SmallestToolbarLabelFont;

                        btnDeleteCharges.Image = CImageUtility.ResizeImage(Properties.Resources.delete_32x32, 24, 24);
                        btnAdjustPrice.Image = CImageUtility.ResizeImage(Properties.Resources.dollar_32x32, 24, 24);
                        break;

                    case enSize.Size09:
                        tblBillingGrid.RowStyles[0].Height = 30;
                        tblBillingGrid.RowStyles[1].Height = 36;
                        tblBillAndTotal.RowStyles[0].Height = 36;

                        tblMainFrontDesk.RowStyles[1].Height = 60;

                        lblReservationNo.Font = SmallToolbarLabelFont;
                        lblFloor.Font = SmallToolbarValueFont;
                        lblFloorName.Font = SmallToolbarLabelFont;
                        lblUnit.Font = SmallToolbarValueFont;
                        lblUnitName.Font = SmallToolbarLabelFont;

                        btnDeleteCharges.Image = CImageUtility.ResizeImage(Properties.Resources.delete_32x32, 28, 28);
                        btnAdjustPrice.Image = CImageUtility.ResizeImage(Properties.Resources.dollar_32x32, 28, 28);
                        break;

                    // Default values sit between Size09 and Size11, for example billing grid rows
                    // of 35 and 40 and a 32-pixel icon matching the source image size.
                    default:
                        tblBillingGrid.RowStyles[0].Height = 35;
                        tblBillingGrid.RowStyles[1].Height = 40;
                        tblBillAndTotal.RowStyles[0].Height = 40;

                        tblMainFrontDesk.RowStyles[1].Height = 75;

                        lblReservationNo.Font = MediumToolbarLabelFont;
                        lblFloor.Font = MediumToolbarValueFont;
                        lblFloorName.Font = MediumToolbarLabelFont;
                        lblUnit.Font = MediumToolbarValueFont;
                        lblUnitName.Font = MediumToolbarLabelFont;

                        btnDeleteCharges.Image = CImageUtility.ResizeImage(Properties.Resources.delete_32x32, 32, 32);
                        btnAdjustPrice.Image = CImageUtility.ResizeImage(Properties.Resources.dollar_32x32, 32, 32);
                        break;

                    case enSize.Size11:

                        tblBillingGrid.RowStyles[0].Height = 35;
                        tblBillingGrid.RowStyles[1].Height = 44;
                        tblBillAndTotal.RowStyles[0].Height = 44;

                        tblMainFrontDesk.RowStyles[1].Height = 80;

                        lblReservationNo.Font = LargeToolbarLabelFont;
                        lblFloor.Font = LargeToolbarValueFont;
                        lblFloorName.Font = LargeToolbarLabelFont;
                        lblUnit.Font = LargeToolbarValueFont;
                        lblUnitName.Font = LargeToolbarLabelFont;

                        btnDeleteCharges.Image = CImageUtility.ResizeImage(Properties.Resources.delete_32x32, 34, 34);
                        btnAdjustPrice.Image = CImageUtility.ResizeImage(Properties.Resources.dollar_32x32, 34, 34);
                        break;

                    case enSize.Size12:
                        tblBillingGrid.RowStyles[0].Height = 40;
                        tblBillingGrid.RowStyles[1].Height = 48;
                        tblBillAndTotal.RowStyles[0].Height = 48;

                        tblMainFrontDesk.RowStyles[1].Height = 85;

                        lblReservationNo.Font = LargestToolbarLabelFont;
                        lblFloor.Font = LargestToolbarValueFont;
                        lblFloorName.Font = LargestToolbarLabelFont;
                        lblUnit.Font = LargestToolbarValueFont;
                        lblUnitName.Font = LargestToolbarLabelFont;

                        btnDeleteCharges.Image = CImageUtility.ResizeImage(Properties.Resources.delete_32x32, 36, 36);
                        btnAdjustPrice.Image = CImageUtility.ResizeImage(Properties.Resources.dollar_32x32, 36, 36);
                        break;
                }

                // Action button icons use the shared size table from CLayoutConstants, unlike the
                // two grid buttons above, which are sized case by case.
                btnCheckOut.Image = CImageUtility.ResizeImage(Properties.Resources.checkout_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
                btnCheckIn.Image = CImageUtility.ResizeImage(Properties.Resources.checkin_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
                btnReserve.Image = CImageUtility.ResizeImage(Properties.Resources.reserve_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
                btnPrintReservation.Image = CImageUtility.ResizeImage(Properties.Resources.print_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
                btnClear.Image = CImageUtility.ResizeImage(Properties.Resources.refresh_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
                btnVoid.Image = CImageUtility.ResizeImage(Properties.Resources.cancel_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));

                //Set it to below when size is lower only as this looks weird in higher sizes
                btnCheckOut.TextImageRelation = TextImageRelation.ImageAboveText;
                btnCheckIn.TextImageRelation = TextImageRelation.ImageAboveText;
                btnReserve.TextImageRelation = TextImageRelation.ImageAboveText;
                btnPrintReservation.TextImageRelation = TextImageRelation.ImageAboveText;
                btnClear.TextImageRelation = TextImageRelation.ImageAboveText;
                btnVoid.TextImageRelation = TextImageRelation.ImageAboveText;
                btnCheckOut.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnCheckIn.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnReserve.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnPrintReservation.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnVoid.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnCheckOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnCheckIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnReserve.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnPrintReservation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                btnVoid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // The stacked, centered layout set above stays for every size except 08 and 09,
                // where it is replaced by image-beside-text with right-aligned text.
                switch (_ViewSize)
                {
                    case enSize.Size08:
                    case enSize.Size09:
                        btnCheckOut.TextImageRelation = TextImageRelation.ImageBeforeText;
                        btnCheckIn.TextImageRelation = TextImageRelation.ImageBeforeText;
                        btnReserve.TextImageRelation = TextImageRelation.ImageBeforeText;
                        btnPrintReservation.TextImageRelation = TextImageRelation.ImageBeforeText;
                        btnClear.TextImageRelation = TextImageRelation.ImageBeforeText;
                        btnVoid.TextImageRelation = TextImageRelation.ImageBeforeText;
                        btnCheckOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        btnCheckIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        btnReserve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        btnPrintReservation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        btnVoid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects the view size and the sale order grid settings into string form so the view can
        /// be restored later through SetViewSettings.
        /// </summary>
        public Dictionary<string, string> GetViewSettings()
        {
            // Collect all the settings here and save it in m_ViewSettings
            SaleOrderGridSettings settings = new SaleOrderGridSettings();

            // The size is saved as its enum name, which SetViewSettings parses back into enSize.
            m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
            m_ViewSettings["SaleOrderGridSettings"] = settings.GetAsString();
            return _ViewSettings;
        }

        /// <summary>
        /// Restores settings saved by GetViewSettings; a null dictionary or a missing key leaves
        /// the current value as it is.
        /// </summary>
        public void SetViewSettings(Dictionary<string, string> viewSettings)
        {
            if (viewSettings != null)
            {
                // The enSize value is parsed from the saved string with Size10 passed as the
                // fallback value, and the result is assigned to _ViewSize.
                if (viewSettings.ContainsKey("_ViewSize"))
                    _ViewSize = (enSize)CTypeHelper.ToEnum(viewSettings["_ViewSize"], typeof(enSize), enSize.Size10);

                if (viewSettings.ContainsKey("SaleOrderGridSettings"))
                {
                    // A blank or whitespace grid settings string is skipped rather than parsed.
                    if (!String.IsNullOrWhiteSpace(viewSettings["SaleOrderGridSettings"]))
                    {
                        SaleOrderGridSettings settings = new SaleOrderGridSettings();
                        settings.SetFromString(viewSettings["SaleOrderGridSettings"]);
                    }
                }
            }
        }
    }
}

/*
 * Drives the front-desk screen's floor, charge and payment work for one property reservation.
 * Picking a unit on a floor canvas opens a reservation dialog that may load a reservation into
 * m_PropertyReservation and the unit's definition into m_PropertyDefinition. The charge and
 * payment handlers read and change those fields. Service, price-adjust and delete handlers build
 * or change VMPropertyReservationBilling records, work out their tax and net amounts, save them
 * through CClientContext.Current.LinkedPOS, and then reload or recalculate the reservation. The
 * reservation grid and date pickers only show Reserved and CheckedIn reservations, and they keep
 * the search range starting no earlier than today.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Common;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.Windows;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;

    public partial class PropertyFrontDeskControl : UserControl, ISalesTerminalView
    {
        #region Event Handlers

        /// <summary>
        /// When the user switches floor tabs, only the newly selected tab's first child control is
        /// refreshed, and only if it is a PropertyFloorDisplayCanvas.
        /// </summary>
        private void ctrlTablPropertyFloorLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTablPropertyFloorLayout.SelectedTab != null)
            {
                if (this.ctrlTablPropertyFloorLayout.SelectedTab.Controls.Count > 0)
                {
                    PropertyFloorDisplayCanvas dCanvas = this.ctrlTablPropertyFloorLayout.SelectedTab.Controls[0] as PropertyFloorDisplayCanvas;
                    if (dCanvas != null)
                    {
                        try
                        {
                            // The floor shows units in the CheckedIn and Reserved states. A
                            // failure here is logged rather than thrown, so switching tabs still
                            // completes.
                            dCanvas.RefreshFloor(new enPropertyReservationStatus[] { enPropertyReservationStatus.CheckedIn, enPropertyReservationStatus.Reserved });
                        }
                        catch (Exception ee)
                        {
                            CLoggingHelper.INSTANCE.Write(ee);
                        }
                    }
                }
            }
        }

        private void OnPropertyFloorDisplayObjectActivated_Handler(IPropertyFloorDisplayObject _FloorObject)
        {
            // Clears the screen before the new unit's ids and names are stored, so nothing from
            // the previous reservation stays in the fields set below.
            btnClear_Click(null, null);
            this.m_PropertyFloorId = _FloorObject.FloorObject.PropertyFloorId;
            this.m_PropertyFloorName = this.ctrlTablPropertyFloorLayout.SelectedTab.Text;
            this.m_PropertyUnitId = _FloorObject.FloorObject.PropertyUnitId;
            this.m_PropertyUnitName = _FloorObject.FloorObject.Text;
            this.ctrlTabFrontDesk.SelectedTab = FRONT_DESK; ;
            this.lblFloorName.Text = this.m_PropertyFloorName;
            this.lblUnitName.Text = this.m_PropertyUnitName;

            VMPropertyReservations propReservationPreference = null;
            List<VMPropertyReservations> availablePropertyReservations = null;
            // The dialog is shown only when this lookup of Reserved or CheckedIn reservations for
            // the unit returns Success. Otherwise no reservation is chosen and control falls to
            // the button handling below.
            if (CClientContext.Current.LinkedPOS.GetPropertyReservationOnly(this.m_PropertyFloorId, this.m_PropertyUnitId,
                            new enPropertyReservationStatus[] { enPropertyReservationStatus.CheckedIn, enPropertyReservationStatus.Reserved },
                            ref availablePropertyReservations, "ReservationNumber") == enReturnCode.Success)
            {

                using (PropertyUnitReservationsListDialog dialog = new PropertyUnitReservationsListDialog()
                {
                    PropertyFloorId = this.m_PropertyFloorId,
                    PropertyFloorName = this.m_PropertyFloorName,
                    PropertyUnitId = this.m_PropertyUnitId,
                    PropertyUnitName = this.m_PropertyUnitName
                })
                {
                    if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // UserAction is matched case-insensitively. OPEN picks an existing
                        // reservation to load, while CHECK_IN and RESERVE run the matching button
                        // handlers for the unit just stored in the fields.
                        if (string.Compare(dialog.UserAction, "OPEN", true) == 0)
                        {
                            propReservationPreference = dialog.PropertyReservation;
                        }
                        else if (string.Compare(dialog.UserAction, "CHECK_IN", true) == 0)
                        {
                            btnCheckIn_Click(this.btnCheckIn, EventArgs.Empty);
                        }
                        else if (string.Compare(dialog.UserAction, "RESERVE", true) == 0)
                        {
                            btnReserve_Click(this.btnReserve, EventArgs.Empty);
                        }
                    }
                }
            }

            // EnableDisableButtons runs first so the two assignments below can override its result
            // when no reservation was opened, leaving Check In and Reserve available for the empty
            // unit.
            this.EnableDisableButtons();

            if (propReservationPreference == null)
            {
                this.btnCheckIn.Enabled = true;
                this.btnReserve.Enabled = true;
                return;
            }

            // Loads the unit's definition into m_PropertyDefinition. Its unit taxes and
            // ChargesInclusiveOfTaxes flag are used later by btnAdjustPrice_Click and the charge
            // double-click.
            CClientContext.Current.LinkedPOS.GetPropertyUnit(propReservationPreference.PropertyFloorId, propReservationPreference.PropertyUnitId, ref this.m_PropertyDefinition);
            // The floor object shows as occupied only when the chosen reservation is CheckedIn,
            // not merely Reserved.
            _FloorObject.IsOccupied = (propReservationPreference.PropertyReservationStatusIdFK == (int)enPropertyReservationStatus.CheckedIn);
            this.LoadPropertyReservation(propReservationPreference.PropertyReservationIdPK);
        }

        /// <summary>
        /// Adds a new charge line for the service stored in the clicked button's Tag. It does
        /// nothing if the sender isn't a ButtonFlat, the Tag isn't a service, no reservation is
        /// loaded, or ValidateTimeStamp returns false.
        /// </summary>
        private void btnPropertyService_Click(object sender, EventArgs e)
        {
            ButtonFlat _ServiceButton = sender as ButtonFlat;
            if (_ServiceButton == null)
            {
                return;
            }

            VMLSTPropertyServices _Service = _ServiceButton.Tag as VMLSTPropertyServices;
            if (_Service == null)
            {
                return;
            }

            if (this.m_PropertyReservation == null)
            {
                return;
            }
            if (!this.ValidateTimeStamp())
            {
                return;
            }

            // The next serial number is the highest SerialNumber among the grid rows plus one. For
            // serials 1, 3 and 2 it is 4, and for an empty grid it is 1. Rows whose Tag is not a
            // billing record are skipped.
            int _siNo = 0;
            VMPropertyReservationBilling _lastRow = null;
            foreach (DataGridViewRow row in GridPropertyCharges.Rows)
            {
                _lastRow = row.Tag as VMPropertyReservationBilling;
                if (_lastRow != null)
                {
                    if (_lastRow.SerialNumber > _siNo)
                    {
                        _siNo = _lastRow.SerialNumber;
                    }
                }
            }
            _siNo++;

            VMLSTPropertyServices _vmPropertyService = null;
            // The full service record is fetched again because the button's copy is only used for
            // name and charge. The tax list is read from this fetched copy.
            CClientContext.Current.LinkedPOS.GetPropertyService(_Service.PropertyServiceIdPK, ref _vmPropertyService);
            VMPropertyReservationBilling _vmPropertyReservationBilling = new VMPropertyReservationBilling();
            _vmPropertyReservationBilling.Action = ElteRio.Common.enAction.Add;
            _vmPropertyReservationBilling.PropertyReservationBillingIdPK = Guid.NewGuid().ToString();
            _vmPropertyReservationBilling.SerialNumber = _siNo;
            _vmPropertyReservationBilling.PropertyReservationIdFK = this.m_PropertyReservation.PropertyReservationIdPK;
            _vmPropertyReservationBilling.Description = _Service.PropertyServiceName;
            // The line starts untaxed, with billing and taxable amounts both equal to the
            // configured charge. The loop below adds tax, and NetBillingAmount is set after it.
            _vmPropertyReservationBilling.BillingDate = DateTime.Now;
            _vmPropertyReservationBilling.ConfiguredBillingAmount = _Service.ServiceCharges;
            _vmPropertyReservationBilling.BillingAmount = _Service.ServiceCharges;
            _vmPropertyReservationBilling.DiscountAmount = 0.0M;
            _vmPropertyReservationBilling.TaxableBillingAmount = _Service.ServiceCharges;
            _vmPropertyReservationBilling.TaxAmount = 0.0M;
            _vmPropertyReservationBilling.NetBillingAmount = 0.0M;
            VMPropertyReservationBilling _cPropertyReservationBilling = _vmPropertyReservationBilling;

            // Each tax definition adds to TaxAmount and records a matching bill-tax row. A
            // fixed-amount tax adds its value as is. A percent tax adds BillingAmount/100 times
            // the rate. Definitions that can't be fetched, or that have any other tax type, are
            // skipped.
            if (_vmPropertyService?.PropertyServiceTaxes?.Count > 0)
            {
                VMTaxDefinitions _VMTaxDefinition = null;
                foreach (var _item in _vmPropertyService.PropertyServiceTaxes)
                {
                    _VMTaxDefinition = null;
                    CClientContext.Current.LinkedPOS.GetTaxDefinition(_item.TaxDefinitionIdFK, ref _VMTaxDefinition);
                    if (_VMTaxDefinition == null)
                    {
                        continue;
                    }

                    if (_VMTaxDefinition.TaxTypeIdFK == (int)enTaxType.IncludeAmount)
                    {
                        _cPropertyReservationBilling.TaxAmount += _VMTaxDefinition.TaxAmountOrPercent;

                        _cPropertyReservationBilling.PropertyReservationBillTaxes.Add(new VMPropertyReservationBillTaxes()
                        {
                            PropertyReservationIdFK = this.m_PropertyReservation.PropertyReservationIdPK,
                            PropertyReservationBillingIdFK = _cPropertyReservationBilling.PropertyReservationBillingIdPK,
                            TaxDefinitionIdFK = _VMTaxDefinition.TaxDefinitionIdPK,
                            TaxAmount = _VMTaxDefinition.TaxAmountOrPercent
                        });
                    }
                    else if (_VMTaxDefinition.TaxTypeIdFK == (int)enTaxType.IncludePercent)
                    {
                        _cPropertyReservationBilling.TaxAmount += (_cPropertyReservationBilling.BillingAmount / 100.0M) * _VMTaxDefinition.TaxAmountOrPercent;

                        _cPropertyReservationBilling.PropertyReservationBillTaxes.Add(new VMPropertyReservationBillTaxes()
                        {
                            PropertyReservationIdFK = this.m_PropertyReservation.PropertyReservationIdPK,
                            PropertyReservationBillingIdFK = _cPropertyReservationBilling.PropertyReservationBillingIdPK,
                            TaxDefinitionIdFK = _VMTaxDefinition.TaxDefinitionIdPK,
                            TaxAmount = (_cPropertyReservationBilling.BillingAmount / 100.0m) * _VMTaxDefinition.TaxAmountOrPercent
                        });
                    }
                }
            }

            // Net is taxable plus all tax. For a charge of 200 with a 5% tax and a fixed tax of
            // 15, tax is 10 + 15 = 25 and net is 225.
            _cPropertyReservationBilling.NetBillingAmount = _cPropertyReservationBilling.TaxableBillingAmount + _cPropertyReservationBilling.TaxAmount;
            enReturnCode _Result;
            _Result = CClientContext.Current.LinkedPOS.SaveUpdatePropertyReservationBilling(_cPropertyReservationBilling);
            if (_Result == enReturnCode.Success)
            {
                // On a successful save the whole reservation is reloaded, so the grid shows the
                // new line. On failure nothing on screen changes.
                this.LoadPropertyReservation(this.m_PropertyReservation.PropertyReservationIdPK);
            }
        }

        /// <summary>
        /// Deletes the selected charge line after confirmation. It needs a loaded reservation, a
        /// true ValidateTimeStamp, and a current row tagged with a billing record.
        /// </summary>
        private void btnDeleteCharges_Click(object sender, EventArgs e)
        {
            if (this.m_PropertyReservation == null)
            {
                return;
            }
            if (!this.ValidateTimeStamp())
            {
                return;
            }

            if (GridPropertyCharges.CurrentRow == null)
            {
                return;
            }
            VMPropertyReservationBilling _cPropertyReservationBilling = GridPropertyCharges.CurrentRow.Tag as VMPropertyReservationBilling;
            if (_cPropertyReservationBilling == null)
            {
                return;
            }

            // Room-booking charge lines can't be deleted here. The user gets an error naming the
            // line instead.
            if (_cPropertyReservationBilling.BillingType == (int)enBillingType.RoomBooking)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_CANNOT_DELETE_CHARGES", "Cannot delete charges of [{0}]."), _cPropertyReservationBilling.Description));
                return;
            }

            if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_DELETE_CHARGES", "Are you sure you want to delete charges?")) != DialogResult.Yes)
            {
                return;
            }

            // The row index is kept before removal so the selection can move to the row that takes
            // the deleted row's place.
            int _SelectedIndex = GridPropertyCharges.CurrentRow.Index;

            _cPropertyReservationBilling.Action = ElteRio.Common.enAction.Delete;
            enReturnCode _Result = CClientContext.Current.LinkedPOS.SaveUpdatePropertyReservationBilling(_cPropertyReservationBilling);
            if (_Result == enReturnCode.Success)
            {
                GridPropertyCharges.Rows.Remove(GridPropertyCharges.CurrentRow);
            }

            // With three rows, deleting index 0 selects the former second row, which is now at
            // index 0. Deleting index 2 leaves two rows, so the index is out of range and no cell
            // is selected.
            if (_SelectedIndex < GridPropertyCharges.Rows.Count)
            {
                GridPropertyCharges.CurrentCell = GridPropertyCharges.Rows[_SelectedIndex].Cells[0];
            }

            // The reservation totals are recalculated and the reservation record is saved after
            // the delete attempt, whether or not the delete succeeded.
            this.CalculateReservationBilling();
            CClientContext.Current.LinkedPOS.SaveUpdatePropertyReservationOnly(this.m_PropertyReservation);
            return;
        }

        /// <summary>
        /// Lets the user enter a new amount for the selected charge line, then rebuilds that line's
        /// taxes from the unit's tax setup and saves it as an edit.
        /// </summary>
        private void btnAdjustPrice_Click(object sender, EventArgs e)
        {
            if (this.m_PropertyReservation == null)
            {
                return;
            }
            if (!this.ValidateTimeStamp())
            {
                return;
            }

            if (GridPropertyCharges.CurrentRow == null)
            {
                return;
            }

            VMPropertyReservationBilling _cPropertyReservationBilling = GridPropertyCharges.CurrentRow.Tag as VMPropertyReservationBilling;
            if (_cPropertyReservationBilling == null)
            {
                return;
            }
            _cPropertyReservationBilling.PropertyReservationBillTaxes.Clear();

            using (AmountNumPadDialog _OpenDialog = new AmountNumPadDialog()
            {
                _Amount = _cPropertyReservationBilling.BillingAmount,
                _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount
            })
            {
                if (_OpenDialog.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    return;
                }

                // The entered amount becomes both billing and taxable amount, with discount
                // cleared. Tax and net are rebuilt from zero below.
                _cPropertyReservationBilling.BillingAmount = _OpenDialog._Amount;
                _cPropertyReservationBilling.DiscountAmount = 0.0M;
                _cPropertyReservationBilling.TaxableBillingAmount = _OpenDialog._Amount;
                _cPropertyReservationBilling.TaxAmount = 0.0M;
                _cPropertyReservationBilling.NetBillingAmount = 0.0M;

                // Taxes come from the unit's definition (m_PropertyDefinition), not from the
                // service the line was made from. A fixed tax adds its amount, and a percent tax
                // applies to the new taxable amount.
                if (this.m_PropertyDefinition?.PropertyUnitTaxes?.Count > 0)
                {
                    VMTaxDefinitions _VMTaxDefinition = null;
                    foreach (var _item in this.m_PropertyDefinition.PropertyUnitTaxes)
                    {
                        _VMTaxDefinition = null;
                        CClientContext.Current.LinkedPOS.GetTaxDefinition(_item.TaxDefinitionIdFK, ref _VMTaxDefinition);

                        if (_VMTaxDefinition != null)
                        {
                            if (_VMTaxDefinition.TaxTypeIdFK == (int)enTaxType.IncludeAmount)
                            {
                                _cPropertyReservationBilling.PropertyReservationBillTaxes.Add(new VMPropertyReservationBillTaxes()
                                {
                                    PropertyReservationIdFK = _cPropertyReservationBilling.PropertyReservationIdFK,
                                    PropertyReservationBillingIdFK = _cPropertyReservationBilling.PropertyReservationBillingIdPK,
                                    TaxDefinitionIdFK = _VMTaxDefinition.TaxDefinitionIdPK,
                                    TaxAmount = _VMTaxDefinition.TaxAmountOrPercent
                                });
                            }
                            else if (_VMTaxDefinition.TaxTypeIdFK == (int)enTaxType.IncludePercent)
                            {
                                _cPropertyReservationBilling.PropertyReservationBillTaxes.Add(new VMPropertyReservationBillTaxes()
                                {
                                    PropertyReservationIdFK = _cPropertyReservationBilling.PropertyReservationIdFK,
                                    PropertyReservationBillingIdFK = _cPropertyReservationBilling.PropertyReservationBillingIdPK,
                                    TaxDefinitionIdFK = _VMTaxDefinition.TaxDefinitionIdPK,
                                    TaxAmount = (_cPropertyReservationBilling.TaxableBillingAmount / 100.0M) * _VMTaxDefinition.TaxAmountOrPercent
                                });
                            }
                        }
                    }
                }

                // TaxAmount is the sum of the rebuilt bill-tax rows. For a new amount of 150 with
                // a 10% tax and a fixed tax of 5, tax is 15 + 5 = 20 and net is 170.
                if (_cPropertyReservationBilling.PropertyReservationBillTaxes.Count > 0)
                {
                    foreach (var _item in _cPropertyReservationBilling.PropertyReservationBillTaxes)
                    {
                        _cPropertyReservationBilling.TaxAmount += _item.TaxAmount;
                    }
                }

                _cPropertyReservationBilling.NetBillingAmount = _cPropertyReservationBilling.TaxableBillingAmount + _cPropertyReservationBilling.TaxAmount;

                _cPropertyReservationBilling.Action = ElteRio.Common.enAction.Edit;
                enReturnCode _Result = CClientContext.Current.LinkedPOS.SaveUpdatePropertyReservationBilling(_cPropertyReservationBilling);
                if (_Result == enReturnCode.Success)
                {
                    // On success only the amount, tax and net cells of the current row are
                    // rewritten in place, formatted to the locale's amount decimals, instead of
                    // reloading the grid.
                    this.GridPropertyCharges.CurrentRow.Cells[2].Value = CFormatHelper.FormatNumber(_cPropertyReservationBilling.BillingAmount, CLocale.DigitsAfterDecimalInAmount);
                    this.GridPropertyCharges.CurrentRow.Cells[4].Value = CFormatHelper.FormatNumber(_cPropertyReservationBilling.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
                    this.GridPropertyCharges.CurrentRow.Cells[5].Value = CFormatHelper.FormatNumber(_cPropertyReservationBilling.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount);

                    this.CalculateReservationBilling();
                    CClientContext.Current.LinkedPOS.SaveUpdatePropertyReservationOnly(this.m_PropertyReservation);
                }
            }
        }

        private void GridPropertyCharges_SizeChanged(object sender, EventArgs e)
        {
            // The id, amount and third columns are fixed at 90 pixels. The tax and net columns use
            // their own width constants.
            GridPropertyCharges.Columns[0].Width = 90;
            GridPropertyCharges.Columns[2].Width = 90;
            GridPropertyCharges.Columns[3].Width = 90;
            GridPropertyCharges.Columns[4].Width = COL_WIDTH_TAX;
            GridPropertyCharges.Columns[5].Width = COL_WIDTH_NET_CHARGES;
            // The description column takes whatever width is left after the fixed columns, less a
            // small allowance for borders. Under Mono the grid passes through tiny sizes while it is
            // scaled, so the width never goes below the column's minimum.
            GridPropertyCharges.Columns[1].Width = Math.Max(GridPropertyCharges.Columns[1].MinimumWidth, GridPropertyCharges.Width - 90 - 90 - 90 - COL_WIDTH_TAX - COL_WIDTH_NET_CHARGES - 2 - 3);
        }

        /// <summary>
        /// Shows the charge-detail dialog for a double-clicked data cell. Header clicks, which have
        /// a negative row or column index, are ignored. Nothing opens until both a reservation and
        /// a unit definition are loaded.
        /// </summary>
        private void GridPropertyCharges_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.m_PropertyReservation == null || this.m_PropertyDefinition == null)
            {
                return;
            }

            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                VMPropertyReservationBilling _cPropertyReservationBilling = GridPropertyCharges.Rows[e.RowIndex].Tag as VMPropertyReservationBilling;
                if (_cPropertyReservationBilling != null)
                {
                    using (PropertyObjectChargesDetailsDialog dialog = new PropertyObjectChargesDetailsDialog()
                    {
                        InclusiveOfTaxes = (this.m_PropertyDefinition.ChargesInclusiveOfTaxes == 1),
                        PropertyReservationBilling = _cPropertyReservationBilling
                    })
                    {
                        dialog.ShowDialog(this.FindForm());
                    }
                }
            }
        }

        /// <summary>
        /// Records guest payments against the loaded reservation. It asks for a payment note, lets
        /// the payment dialogs collect one or more payments, and saves them together with the
        /// updated paid and unpaid totals.
        /// </summary>
        private void btnAddGuestPayment_Click(object sender, EventArgs e)
        {
            if (this.m_PropertyReservation == null)
            {
                return;
            }
            if (!this.ValidateTimeStamp())
            {
                return;
            }

            string _Text = "";
            DateTime _PaymentDateTime = DateTime.Now;

            if (DialogResult.OK != InputBox.ShowInputBox(ref _Text, "", true, CLocale.GetTextByName("ENTER_PAYMENT_NOTE", "Please enter payment note..."),
                                                        CLocale.GetTextByName("PAYMENT_NOTE", "Payment Note")))
            {
                return;
            }

            // The billing is recalculated before the dialog so UnpaidUnsettled, which the dialog
            // uses as the due amount, reflects the current charges.
            this.CalculateReservationBilling();

            List<VMPaymentInfo> CashPaymentInfo = new List<VMPaymentInfo>();
            List<VMPaymentInfoFX> CashPaymentInfoFX = new List<VMPaymentInfoFX>();
            List<VMPropertyReservationPayments> _PropertyGuestPayments = new List<VMPropertyReservationPayments>();

            // The payment dialogs and the changes to the reservation's PaidSettled and
            // UnpaidUnsettled run while SyncLocker is held.
            lock (this.SyncLocker)
            {
                using (PaymentReceiptAdvDialog _PaymentReceiptDialog = new PaymentReceiptAdvDialog()
                {
                    _DueAmount = this.m_PropertyReservation.UnpaidUnsettled,
                    _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount,
                    _Account = this.Account,
                    _AllowForeignCurrencies = CRuntimeSettings.EnableForeignCurrencies,
                    _AllowLoyaltyRedemption = false,
                    _AllowCompleteWhenPaidAmountLessThanDueAmount = true
                })
                {
                    _PaymentReceiptDialog.ShowDialog(this.FindForm());
                    // The main dialog can hand off to the foreign-currency dialog. Cancelling that
                    // second dialog, or ending the main dialog with any result other than Foreign
                    // or OK, leaves without saving.
                    if (_PaymentReceiptDialog.Result == enDialogResult.Foreign)
                    {
                        using (PaymentReceiptFxDialog _CashReceiptFxDialog = new PaymentReceiptFxDialog()
                        {
                            _DueAmount = this.m_PropertyReservation.UnpaidUnsettled,
                            _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount,
                            _Account = this.Account
                        })
                        {
                            if (_CashReceiptFxDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                            {
                                CashPaymentInfo = _CashReceiptFxDialog._PaymentInfoList;
                                CashPaymentInfoFX = _CashReceiptFxDialog._PaymentInfoFXList;
                                this.m_PropertyReservation.PaidSettled = _CashReceiptFxDialog._PaidSettledAmount;
                                this.m_PropertyReservation.UnpaidUnsettled = _CashReceiptFxDialog._UnpaidUnsettledAmount;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else if (_PaymentReceiptDialog.Result == enDialogResult.OK)
                    {
                        CashPaymentInfo = _PaymentReceiptDialog._PaymentInfoList;
                        this.m_PropertyReservation.PaidSettled = _PaymentReceiptDialog._PaidSettledAmount;
                        this.m_PropertyReservation.UnpaidUnsettled = _PaymentReceiptDialog._UnpaidUnsettledAmount;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Each collected payment becomes one reservation payment row, with the note as both
            // Description and Comments. CreatedDate must hold a value, because reading .Value on
            // an empty nullable throws.
            if (CashPaymentInfo.Count > 0)
            {
                for (int i = 0; i < CashPaymentInfo.Count; i++)
                {
                    _PropertyGuestPayments.Add(new VMPropertyReservationPayments()
                    {
                        Action = ElteRio.Common.enAction.Add,
                        PropertyReservationPaymentIdPK = Guid.NewGuid().ToString(),
                        PropertyReservationIdFK = this.m_PropertyReservation.PropertyReservationIdPK,
                        Description = _Text,
                        PaymentDate = CashPaymentInfo[i].CreatedDate.Value,
                        PaymentMode = CashPaymentInfo[i].PaymentMode,
                        Amount = CashPaymentInfo[i].SettledAmount,
                        Comments = _Text
                    });
                }

                enReturnCode _Result;
                _Result = CClientContext.Current.LinkedPOS.SavePropertyReservationPayment(this.m_PropertyReservation, _PropertyGuestPayments, CashPaymentInfo, CashPaymentInfoFX, enPaymentReceiptMode.Customer);
                if (_Result == enReturnCode.Success)
                {
                    // After a successful save the reservation is reloaded and recalculated, its
                    // record is saved, and then it is reloaded and recalculated again, so the
                    // screen shows the stored state after the totals are written back.
                    this.LoadPropertyReservation(this.m_PropertyReservation.PropertyReservationIdPK);
                    this.CalculateReservationBilling();
                    CClientContext.Current.LinkedPOS.SaveUpdatePropertyReservationOnly(this.m_PropertyReservation);
                    this.LoadPropertyReservation(this.m_PropertyReservation.PropertyReservationIdPK);
                    this.CalculateReservationBilling();
                }
                else
                {
                    // The error text comes from MsgMap for the current language. When that text is
                    // the generic unknown-error message, only the locale entry named after the
                    // return code is shown. Otherwise the map text is passed as the locale
                    // fallback.
                    string _ErrorMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _Result];
                    if (string.Compare(_ErrorMessage, "Unknown error occurred.", true) == 0)
                    {
                        Msg.Err(CLocale.GetTextByName(_Result.ToString()));
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName(_Result.ToString(), _ErrorMessage));
                    }
                }
            }
        }

        /// <summary>
        /// The date, amount and mode-style columns are fixed at 90 pixels, and the description
        /// column gets the rest, but never less than its minimum. For a grid 600 pixels wide it
        /// gets 600 - 270 - 3 = 327.
        /// </summary>
        private void GridPayments_SizeChanged(object sender, EventArgs e)
        {
            GridGuestPayments.Columns[0].Width = 90;
            GridGuestPayments.Columns[2].Width = 90;
            GridGuestPayments.Columns[3].Width = 90;
            GridGuestPayments.Columns[1].Width = Math.Max(GridGuestPayments.Columns[1].MinimumWidth, GridGuestPayments.Width - 90 - 90 - 90 - 3);
        }

        /// <summary>
        /// An initial load is a filter call with no user filters, so it gets the same status
        /// restriction.
        /// </summary>
        private void GridReservations__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
        {
            this.GridReservations__OnGridViewFilter(null, includeImages, ref dataSource);
        }

        /// <summary>
        /// A status filter is always appended so the reservation grid lists only Reserved and
        /// CheckedIn reservations. When a caller passes a list, the filter is added to that same
        /// list.
        /// </summary>
        private void GridReservations__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref System.Data.DataTable dataSource)
        {
            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }
            filtersList.Add(new CFilter()
            {
                ColumnName = "PropertyReservationStatusIdFK",
                ContentType = enGridColumnContentType.Text,
                CLRDataType = typeof(int).ToString(),
                Operator = "In",
                Values =
                {
                    ((int)enPropertyReservationStatus.Reserved).ToString(),
                    ((int)enPropertyReservationStatus.CheckedIn).ToString()
                }
            });

            CClientContext.Current.LinkedPOS.GetPropertyReservations(CAppExtensionMethods.Transform(filtersList), includeImages, ref dataSource);
        }

        /// <summary>
        /// The row's view button behaves exactly like double-clicking the row.
        /// </summary>
        private void GridReservations__OnViewButtonClicked(int _RowIndex, System.Data.DataRow _RowData)
        {
            this.GridReservations__OnRowDoubleClicked(_RowIndex, _RowData);
        }

        private void GridReservations__OnRowDoubleClicked(int _RowIndex, System.Data.DataRow _RowData)
        {
            // Rows that fail CTypeHelper.IsValid are ignored. Otherwise the reservation id is read
            // as text, with the empty Guid string as the fallback given to CTypeHelper.ToStr, and
            // loaded.
            if (!CTypeHelper.IsValid(_RowData))
            {
                return;
            }

            var _PropertyReservationId = _RowData["PropertyReservationIdPK"];
            this.LoadPropertyReservation(CTypeHelper.ToStr(_PropertyReservationId, Guid.Empty.ToString()));
        }

        private void dtpSearchFrom_ValueChanged(object sender, EventArgs e)
        {
            // The from-date can't be earlier than today's midnight. A value later today still
            // counts as today because it compares above midnight.
            DateTime today = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

            if (dtpSearchFrom.Value < today)
            {
                // Setting the value raises ValueChanged again. That pass takes the else branch and
                // moves the to-date to one day after the clamped from-date.
                dtpSearchFrom.Value = today;
            }
            else
            {
                // Moving the to-date raises dtpSearchTo_ValueChanged, which makes no change
                // because the to-date is now a day after the from-date.
                dtpSearchTo.Value = dtpSearchFrom.Value.AddDays(1);
            }
        }

        private void dtpSearchTo_ValueChanged(object sender, EventArgs e)
        {
            // Both pickers are cut to whole dates, so only the calendar days are compared and
            // times of day are ignored.
            DateTime dtpFrom = new DateTime(dtpSearchFrom.Value.Year, dtpSearchFrom.Value.Month, dtpSearchFrom.Value.Day);
            DateTime dtpTo = new DateTime(dtpSearchTo.Value.Year, dtpSearchTo.Value.Month, dtpSearchTo.Value.Day);

            if (dtpTo <= dtpFrom)
            {
                dtpSearchFrom.Value = dtpFrom.AddDays(1);
            }
        }
        #endregion Event Handlers
    }
}

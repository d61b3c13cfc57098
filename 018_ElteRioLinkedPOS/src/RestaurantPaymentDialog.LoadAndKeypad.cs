/*
 * Prepares the restaurant payment dialog and handles its keypad entry. On load it localizes
 * captions, fetches the order, and sets up one of three views: the normal payment tab, an equal
 * split, or a per-item split, the last two built from any split records that already exist. It
 * then adds a local-currency row plus a button and row for each foreign currency that fits.
 * On-screen keypad buttons and keyboard keys both edit the shared _AmountStr entry string. The
 * mobile money button turns the entered amount into a payment record and a grid row, then
 * recalculates totals. Choosing the split or foreign-currency tab removes the other payment tabs,
 * so the dialog stays in that mode.
 */
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using ElteRio.LinkedPOS.Common;
using ElteRio.Barcoder;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantPaymentDialog : ElteRio.Windows.ThemedForm
    {
        #region [--- Form Load ---]
        /// <summary>
        /// Runs once when the form loads. It fills every caption and view before the user can act,
        /// and ends by computing the local totals (CalculateTotal) and the foreign-currency totals
        /// (CalculateTotalFx).
        /// </summary>
        private void RestaurantPaymentDialog_Load(object sender, EventArgs e)
        {
            // In the designer there is no runtime context or order to load, so everything below is
            // skipped.
            if (DesignMode)
                return;

            // The designer text of each control doubles as the lookup key for its localized text.
            Text = CLocale.GetTextByName(Text);

            // The Zapper button and its table row start hidden and collapsed. They are shown again
            // near the end of the load only when the Zapper integration reports it is enabled.
            btnZapper.Visible = false;
            tblPaymentMethods.RowStyles[5].Height = 0.0F;

            lblDueCaption.Text = CLocale.GetTextByName(lblDueCaption.Text);
            lblTotalCaption.Text = CLocale.GetTextByName(lblTotalCaption.Text);
            lblBalCaption.Text = CLocale.GetTextByName(lblBalCaption.Text);

            dgvPayments.Columns[0].HeaderText = dgvPayments.Columns[0].ToolTipText = CLocale.GetTextByName("PAYMENT_MODE", "Payment Mode");
            dgvPayments.Columns[1].HeaderText = dgvPayments.Columns[1].ToolTipText = CLocale.GetTextByName("AMOUNT", "Amount");

            btnMobileMoney.Text = CLocale.GetTextByName(btnMobileMoney.Text);
            btnCreditCard.Text = CLocale.GetTextByName(btnCreditCard.Text);
            btnDebitCard.Text = CLocale.GetTextByName(btnDebitCard.Text);
            btnCash.Text = CLocale.GetTextByName(btnCash.Text);

            btnCompleteNormal.Text = CLocale.GetTextByName(btnCompleteNormal.Text);
            btnClearNormal.Text = CLocale.GetTextByName(btnClearNormal.Text);
            btnCancelNormal.Text = CLocale.GetTextByName(btnCancelNormal.Text);

            // The due amount button and label both show the due amount rounded to the locale's
            // digits after the decimal point.
            btnDueAmount.Text = CFormatHelper.FormatNumber(_DueAmount, CLocale.DigitsAfterDecimalInAmount);
            lblDueValue.Text = CFormatHelper.FormatNumber(_DueAmount, CLocale.DigitsAfterDecimalInAmount);
            lblNumScreen.Text = _Amount.ToString();
            _AmountStr = _Amount.ToString();

            lblEqualSplitGuests.Text = CLocale.GetTextByName(lblEqualSplitGuests.Text);
            lblItemsSplitGuests.Text = CLocale.GetTextByName(lblItemsSplitGuests.Text);

            // Both split summaries start with nothing paid, so the balance equals the whole due
            // amount. The equal split summary is overwritten later if earlier split payments have
            // been settled.
            ctrlEqualSplitSummary.TotalAmount = m_DueAmount;
            ctrlEqualSplitSummary.PaidAmount = 0.0M;
            ctrlEqualSplitSummary.BalanceAmount = m_DueAmount;

            ctrlItemsSplitSummary.TotalAmount = m_DueAmount;
            ctrlItemsSplitSummary.PaidAmount = 0.0M;
            ctrlItemsSplitSummary.BalanceAmount = m_DueAmount;

            // The order is fetched by id into m_RestuOrder through the ref parameter, before
            // CalculateTotal runs.
            CClientContext.Current.LinkedPOS.GetRestuOrder(_RestuOrderId, null, ref m_RestuOrder);
            CalculateTotal();

            btn0.Focus();

            // Two guests is the minimum for any split. Only a saved split list with more than two
            // entries raises the guest count to that entry count.
            int guestCount = 2;
            // Saved split records mean the bill was already split, so the normal payment tab is
            // removed and the dialog opens directly in the saved split mode.
            if (OrderPaymentSplitList?.Count > 0)
            {
                ctrlTabMain.TabPages.Remove(tabNormal);
                // The first saved record decides the split type and supplies the per-guest amounts
                // used for any guest that has no record of its own.
                var startingSplitPayment = OrderPaymentSplitList.FirstOrDefault();
                VMRestuOrderPaymentSplit vmSplitPayment = startingSplitPayment.Value;

                if (OrderPaymentSplitList.Count > 2)
                {
                    guestCount = OrderPaymentSplitList.Count;
                }

                // Equal split: the items split tab is removed and the tab headers are squeezed to
                // one pixel, so only the equal split page shows.
                if (vmSplitPayment.PaymentSplitType == POSConstants.RESTURANT_SPLIT_TYPE_EQUAL)
                {
                    this.ctrlTabEqualAndSplitPayments.TabPages.Remove(this.tabItemsSplit);
                    this.ctrlTabEqualAndSplitPayments.ItemSize = new System.Drawing.Size(0, 1);

                    // The guest count is fixed once payments exist, so the add and remove guest
                    // buttons are disabled.
                    btnEqualSplitRemoveGuest.Enabled = false;
                    lblEqualSplitGuestCount.Text = guestCount.ToString();
                    btnEqualSplitAddGuest.Enabled = false;

                    Decimal splitSubTotal = vmSplitPayment.SplitSubTotal;
                    Decimal splitDiscount = vmSplitPayment.SplitDiscount;
                    Decimal splitTaxableSubTotal = vmSplitPayment.SplitTaxableSubTotal;
                    Decimal splitTax = vmSplitPayment.SplitTax;
                    Decimal splitTip = vmSplitPayment.SplitTip;
                    Decimal splitCharges = vmSplitPayment.SplitCharges;
                    Decimal splitTotal = vmSplitPayment.SplitTotal;
                    Decimal totalAmount = vmSplitPayment.TotalAmount;
                    // Adds guests in guest-number order from 1 to guestCount. A number with saved
                    // records adds each matching record. A number without one gets a new record
                    // with a fresh id, a localized "GUEST" name plus its number, and the first
                    // record's per-guest amounts. For example, with three saved records numbered
                    // 1, 2 and 4, guestCount is 3: guests 1 and 2 come from their records, guest 3
                    // is new, and the record for guest 4 is never added.
                    for (int i = 1; i <= guestCount; i++)
                    {
                        bool isExist = false;
                        VMRestuOrderPaymentSplit currentSplitPayment = null;
                        foreach (KeyValuePair<int, VMRestuOrderPaymentSplit> kp in OrderPaymentSplitList)
                        {
                            currentSplitPayment = kp.Value;
                            if (currentSplitPayment.GuestNumber == i)
                            {
                                isExist = true;
                                AddEqualPayment(currentSplitPayment);
                            }
                        }

                        if (!isExist)
                        {
                            AddEqualPayment(new VMRestuOrderPaymentSplit
                            {
                                RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString(),
                                RestuOrderIdFK = _RestuOrderId,
                                GuestCount = guestCount,
                                GuestNumber = i,
                                GuestName = CLocale.GetTextByName("GUEST") + i.ToString(),
                                SplitSubTotal = splitSubTotal,
                                SplitDiscount = splitDiscount,
                                SplitTaxableSubTotal = splitTaxableSubTotal,
                                SplitTax = splitTax,
                                SplitTip = splitTip,
                                SplitCharges = splitCharges,
                                SplitTotal = splitTotal,
                                TotalAmount = totalAmount
                            });
                        }
                    }

                    // The summary shows the amount already settled. Complete is enabled only when
                    // that amount covers the whole due amount.
                    this.ctrlEqualSplitSummary.PaidAmount = m_PaidSettledAmount;
                    this.ctrlEqualSplitSummary.BalanceAmount = m_DueAmount - m_PaidSettledAmount;
                    btnEqualSplitComplete.Enabled = ctrlEqualSplitSummary.PaidAmount >= m_DueAmount;
                }
                else
                {
                    // Item split: the equal split tab is removed and the headers are hidden the
                    // same way. Sold items are loaded so they can be assigned to guests.
                    this.ctrlTabEqualAndSplitPayments.TabPages.Remove(this.tabEqualSplit);
                    this.ctrlTabEqualAndSplitPayments.ItemSize = new System.Drawing.Size(0, 1);

                    LoadSoldItems();

                    // Adds only saved records whose guest number lies between 1 and guestCount, in
                    // that order. A record with any other number is not shown.
                    for (int i = 1; i <= guestCount; i++)
                    {
                        foreach (KeyValuePair<int, VMRestuOrderPaymentSplit> kp in OrderPaymentSplitList)
                        {
                            if (kp.Value.GuestNumber == i)
                            {
                                AddItemsSplitPayment(kp.Value);
                            }
                        }
                    }

                    // Selects the first guest tab and the first order row, so the add-to-guest
                    // button has a row to act on. If the order has no rows, the button stays
                    // disabled.
                    this.ctrlTabSplittedPayments.SelectedTab = this.ctrlTabSplittedPayments.TabPages[0];
                    if (dgvRestuOrder.Rows.Count > 0)
                    {
                        dgvRestuOrder.CurrentCell = dgvRestuOrder.Rows[0].Cells[0];
                    }

                    btnAddToItemSplitPayment.Enabled = dgvRestuOrder.CurrentRow != null;
                }
            }
            else
            {
                // No saved splits: the normal tab stays, and two empty item-split guests are
                // prepared. Each carries the full due amount as its total, ready if the user
                // switches to the split tab.
                LoadSoldItems();
                AddItemsSplitPayment(new VMRestuOrderPaymentSplit { GuestNumber = 1, GuestName = CLocale.GetTextByName("GUEST") + "1", GuestCount = 2, RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString(), RestuOrderIdFK = _RestuOrderId, PaymentSplitType = POSConstants.RESTURANT_SPLIT_TYPE_ITEMS, TotalAmount = _DueAmount });
                AddItemsSplitPayment(new VMRestuOrderPaymentSplit { GuestNumber = 2, GuestName = CLocale.GetTextByName("GUEST") + "2", GuestCount = 2, RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString(), RestuOrderIdFK = _RestuOrderId, PaymentSplitType = POSConstants.RESTURANT_SPLIT_TYPE_ITEMS, TotalAmount = _DueAmount });

                this.ctrlTabSplittedPayments.SelectedTab = this.ctrlTabSplittedPayments.TabPages[0];
                if (dgvRestuOrder.Rows.Count > 0)
                {
                    dgvRestuOrder.CurrentCell = dgvRestuOrder.Rows[0].Cells[0];
                }

                btnAddToItemSplitPayment.Enabled = dgvRestuOrder.CurrentRow != null;
            }

            // Load Zapper Settings
            if (CIntegrationManager.INSTANCE.Zapper?.Enabled??false)
            {
                // Restores the row height collapsed at the start of the load, so the Zapper button
                // takes up space again.
                btnZapper.Visible = true;
                tblPaymentMethods.RowStyles[5].Height = 40.0F;
            }

            // The local currency row is keyed by the button caption, for example "USD ($)". It has
            // the due amount and no foreign-currency record (null).
            btnLocalCurrency.Text = $"{CRuntimeSettings.CurrencyISOCode} ({CRuntimeSettings.CurrencySymbol})";
            CurrencyRow dataRow = AddUpdateCurrencyRow(this.btnLocalCurrency.Text, _DueAmount, 0.0M, 0.0M, null);

            #region [--- Load Foreign Currencies ---]
            // Foreign currencies are fetched only when none were already supplied, so an existing
            // list is reused as is.
            if (vmMultiCurrencies == null || vmMultiCurrencies.Count == 0)
            {
                CClientContext.Current.LinkedPOS.GetForeignCurrencies(ref vmMultiCurrencies);
            }

            // Foreign-currency buttons start at table row 3. The loop stops once row passes
            // RowCount - 2, so with RowCount 10 buttons fill rows 3 to 8, six currencies, and any
            // further currencies are ignored.
            int row = 3;
            if (vmMultiCurrencies?.Count > 0)
            {
                ButtonFlat btnFxPayment = null;
                foreach (KeyValuePair<int, VMAccountingFX> _FxCurrency in vmMultiCurrencies)
                {
                    // Each button carries its currency record in Tag, so the shared
                    // btnFxCurrency_Click handler can tell which currency was pressed.
                    btnFxPayment = new ButtonFlat
                    {
                        _ButtonType = enButtonType.Info,
                        _BorderRadius = 0,
                        Padding = new Padding(0),
                        Margin = new Padding(0),
                        Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                        Text = $"{_FxCurrency.Value.CurrencyISOFK} ({_FxCurrency.Value.CurrencySymbol})",
                        Dock = DockStyle.Fill,
                        Tag = _FxCurrency.Value,
                    };

                    tblFxPaymentMethods.Controls.Add(btnFxPayment, 0, row);
                    btnFxPayment.Click += btnFxCurrency_Click;

                    // The due amount is converted by multiplying by the exchange rate. For
                    // example, a due amount of 100 at a rate of 15.5 gives 1550 in that currency.
                    dataRow = AddUpdateCurrencyRow(btnFxPayment.Text, _DueAmount * _FxCurrency.Value.CurrencyExchangeRate, 0.0M, 0.0M, _FxCurrency.Value);

                    row++;
                    if (row > tblFxPaymentMethods.RowCount - 2)
                    {
                        break;
                    }
                }
            }
            #endregion [--- Load Foreign Currencies ---]

            lblFxDueCaption.Text = CLocale.GetTextByName(lblFxDueCaption.Text);
            lblFxTotalCaption.Text = CLocale.GetTextByName(lblFxTotalCaption.Text);
            lblFxBalCaption.Text = CLocale.GetTextByName(lblFxBalCaption.Text);

            // Only columns 0, 2 and 3 get headers here. Column 3 shows local-currency values, so
            // its header is the local ISO code and symbol.
            dgvFxPayments.Columns[0].HeaderText = dgvFxPayments.Columns[0].ToolTipText = CLocale.GetTextByName("CURRENCY", "Currency");

            dgvFxPayments.Columns[2].HeaderText = dgvFxPayments.Columns[2].ToolTipText = CLocale.GetTextByName("AMOUNT", "Amount");
            dgvFxPayments.Columns[3].HeaderText = dgvFxPayments.Columns[3].ToolTipText = $"{CRuntimeSettings.CurrencyISOCode} ({CRuntimeSettings.CurrencySymbol})";

            dgvFxPayments.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFxPayments.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            btnFxCompleteNormal.Text = CLocale.GetTextByName(btnFxCompleteNormal.Text);
            btnFxClearNormal.Text = CLocale.GetTextByName(btnFxClearNormal.Text);
            btnFxCancelNormal.Text = CLocale.GetTextByName(btnFxCancelNormal.Text);

            lblFxDueValue.Text = CFormatHelper.FormatNumber(_DueAmount, CLocale.DigitsAfterDecimalInAmount);
            // Resets the shared entry string again after the foreign-currency setup, so both
            // number screens start from the same amount.
            lblFxNumScreen.Text = _Amount.ToString();
            _AmountStr = _Amount.ToString();

            CalculateTotalFx();
        }
        #endregion [--- Form Load ---]

        #region [--- Global Form Events ---]

        #region [--- ProcessCmdKey ---]
        /// <summary>
        /// Maps keyboard keys to the keypad handlers, passing null sender and args. keyData
        /// includes modifier flags, so a digit pressed with Shift, Ctrl or Alt matches no case and
        /// goes straight to base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            object sender = null;
            EventArgs e = null;

            bool handled = false;
            switch (keyData)
            {
                case Keys.D0:
                case Keys.NumPad0:
                    // Digit, decimal and backspace keys act only on the normal payment tab. They
                    // are not marked handled, so the base class still processes them after the
                    // entry string changes.
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn0_Click(sender, e);
                    }
                    break;
                case Keys.D1:
                case Keys.NumPad1:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn1_Click(sender, e);
                    }
                    break;
                case Keys.D2:
                case Keys.NumPad2:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn2_Click(sender, e);
                    }
                    break;
                case Keys.D3:
                case Keys.NumPad3:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn3_Click(sender, e);
                    }
                    break;
                case Keys.D4:
                case Keys.NumPad4:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn4_Click(sender, e);
                    }
                    break;
                case Keys.D5:
                case Keys.NumPad5:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn5_Click(sender, e);
                    }
                    break;
                case Keys.D6:
                case Keys.NumPad6:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn6_Click(sender, e);
                    }
                    break;
                case Keys.D7:
                case Keys.NumPad7:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn7_Click(sender, e);
                    }
                    break;
                case Keys.D8:
                case Keys.NumPad8:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn8_Click(sender, e);
                    }
                    break;
                case Keys.D9:
                case Keys.NumPad9:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btn9_Click(sender, e);
                    }
                    break;
                case Keys.Decimal:
                case Keys.OemPeriod:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        btnDecimal_Click(sender, e);
                    }
                    break;
                case Keys.Enter:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        // Enter completes the normal payment when the entered amount is not
                        // negative, and the key is then marked handled so it goes no further.
                        if (_Amount >= 0)
                        {
                            btnCompleteNormal.PerformClick();
                            handled = true;
                        }
                    }
                    break;
                case Keys.Escape:
                    // Escape cancels the dialog from any tab, and the key is marked handled.
                    DialogResult = DialogResult.Cancel;
                    handled = true;
                    break;
                case Keys.Back:
                    if (ctrlTabMain.SelectedTab == tabNormal)
                    {
                        // Drops the last character of the entry string. If the string is already
                        // empty it becomes "0".
                        _AmountStr = _AmountStr.Length > 0 ? _AmountStr.Substring(0, _AmountStr.Length - 1) : "0";
                    }
                    break;
            }

            if (handled)
            {
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion [--- ProcessCmdKey ---]

        /// <summary>
        /// Switching to the split tab or the foreign-currency tab removes the other payment tabs,
        /// so the user cannot go back to a different payment mode in this dialog.
        /// </summary>
        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTabMain.SelectedTab == this.tabSplit)
            {
                this.ctrlTabMain.TabPages.Remove(this.tabNormal);
                this.ctrlTabMain.TabPages.Remove(this.tabFxCurrency);

                // Warns the user to finalize the invoice first, because the split amounts are
                // taken from the order as it stands now.
                ElteRio.Windows.Msg.Warn(CLocale.GetTextByName("WARN_FINALIZE_BEFORE_SPLIT", "The invoice must be finalized before split billing. Any changes after split billing can result in an incorrect split."), null);

                // When no split list exists, two equal guests are created by halving each order
                // total. For example, a GrandTotal of 45.50 gives a SplitTotal of 22.75 per guest,
                // while TotalAmount keeps the full 45.50. Remove guest is disabled because two is
                // the minimum.
                if (!(OrderPaymentSplitList?.Count > 0))
                {
                    btnEqualSplitRemoveGuest.Enabled = false;

                    Decimal guestCount = new Decimal(2);
                    Decimal splitSubTotal = _RestuOrder.GrandSubTotal / guestCount;
                    Decimal splitDiscount = _RestuOrder.GrandDiscountAmount / guestCount;
                    Decimal splitTaxableSubTotal = _RestuOrder.GrandTaxableSubTotal / guestCount;
                    Decimal splitTax = _RestuOrder.GrandTaxAmount / guestCount;
                    Decimal splitTip = _RestuOrder.Tip / guestCount;
                    Decimal splitCharges = _RestuOrder.DeliveryCharges / guestCount;
                    Decimal splitTotal = _RestuOrder.GrandTotal / guestCount;

                    AddEqualPayment(new VMRestuOrderPaymentSplit
                    {
                        RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString(),
                        RestuOrderIdFK = _RestuOrderId,
                        GuestCount = 2,
                        GuestNumber = 1,
                        GuestName = CLocale.GetTextByName("GUEST") + "1",
                        SplitSubTotal = splitSubTotal,
                        SplitDiscount = splitDiscount,
                        SplitTaxableSubTotal = splitTaxableSubTotal,
                        SplitTax = splitTax,
                        SplitTip = splitTip,
                        SplitCharges = splitCharges,
                        SplitTotal = splitTotal,
                        TotalAmount = _RestuOrder.GrandTotal
                    });

                    AddEqualPayment(new VMRestuOrderPaymentSplit
                    {
                        RestuOrderPaymentSplitIdPK = Guid.NewGuid().ToString(),
                        RestuOrderIdFK = _RestuOrderId,
                        GuestCount = 2,
                        GuestNumber = 2,
                        GuestName = CLocale.GetTextByName("GUEST") + "2",
                        SplitSubTotal = splitSubTotal,
                        SplitDiscount = splitDiscount,
                        SplitTaxableSubTotal = splitTaxableSubTotal,
                        SplitTax = splitTax,
                        SplitTip = splitTip,
                        SplitCharges = splitCharges,
                        SplitTotal = splitTotal,
                        TotalAmount = _RestuOrder.GrandTotal
                    });
                }

                // Applies the locale lookup to the guest label again, using its current text as
                // the key.
                lblEqualSplitGuests.Text = CLocale.GetTextByName(lblEqualSplitGuests.Text);
            }
            else if (this.ctrlTabMain.SelectedTab == tabFxCurrency)
            {
                this.ctrlTabMain.TabPages.Remove(this.tabNormal);
                this.ctrlTabMain.TabPages.Remove(this.tabSplit);
            }
        }
        #endregion [--- Global Form Events ---]

        #region [--- Number Button Press ---]
        /// <summary>
        /// The digit buttons all route through SetPaidAmount, so the decimal-place limit applies to
        /// each of them.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            SetPaidAmount(1);
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            SetPaidAmount(2);
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            SetPaidAmount(3);
        }

        private void btn4_Click(object sender, EventArgs e)
        {
            SetPaidAmount(4);
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            SetPaidAmount(5);
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            SetPaidAmount(6);
        }

        private void btn7_Click(object sender, EventArgs e)
        {
            SetPaidAmount(7);
        }

        private void btn8_Click(object sender, EventArgs e)
        {
            SetPaidAmount(8);
        }

        private void btn9_Click(object sender, EventArgs e)
        {
            SetPaidAmount(9);
        }

        private void btn0_Click(object sender, EventArgs e)
        {
            SetPaidAmount(0);
        }

        /// <summary>
        /// A decimal point is appended only when the screen shows text that has no point yet.
        /// </summary>
        private void btnDecimal_Click(object sender, EventArgs e)
        {
            if (!lblNumScreen.Text.Contains(".") && lblNumScreen.Text.Length > 0)
            {
                _AmountStr += ".";
            }
        }

        /// <summary>
        /// Appends two zeros directly, without the decimal-place check that SetPaidAmount applies.
        /// </summary>
        private void btn00_Click(object sender, EventArgs e)
        {
            _AmountStr += "00";
        }

        /// <summary>
        /// Reads the displayed number rather than _AmountStr. When the part after the point already
        /// has DecimalPlaces digits, the press is ignored. For example, with DecimalPlaces 2 the
        /// screen "12.34" splits into "12" and "34", so a further digit is dropped.
        /// </summary>
        private void SetPaidAmount(decimal _Value)
        {
            if (lblNumScreen.Text.Contains("."))
            {
                string[] _DecimalBreakUp = lblNumScreen.Text.Trim().Split('.');
                if (_DecimalBreakUp != null && _DecimalBreakUp.Length >= 2 && _DecimalBreakUp[1].Length >= DecimalPlaces) return;
            }
            _AmountStr += _Value.ToString();
        }

        /// <summary>
        /// Replaces the whole entry with the due amount, formatted to the locale's decimal digits.
        /// </summary>
        private void btnDueAmount_Click(object sender, EventArgs e)
        {
            _AmountStr = CFormatHelper.FormatNumber(_DueAmount, CLocale.DigitsAfterDecimalInAmount);
        }

        private void btn5000_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(5000);
        }

        private void btn1000_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(1000);
        }

        private void btn500_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(500);
        }

        private void btn100_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(100);
        }

        private void btn50_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(50);
        }

        private void btn20_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(20);
        }

        private void btn10_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(10);
        }

        /// <summary>
        /// Adds the denomination to the amount already entered instead of replacing it. For
        /// example, an entry of 20 followed by the 50 button gives "70".
        /// </summary>
        private void SetPaidAmountExtended(decimal _Value)
        {
            _AmountStr = (_Amount + _Value).ToString();
        }
        #endregion [--- Number Button Press ---]

        #region [--- Mobile Money ---]
        /// <summary>
        /// Records a mobile money payment for the entered amount. Nothing happens when m_Amount is
        /// zero or negative.
        /// </summary>
        private void btnMobileMoney_Click(object sender, EventArgs e)
        {
            if (m_Amount <= 0)
                return;
 
            // The payer is the selected customer, or the walk-in customer account when no customer
            // is set. SettledAmount is capped at the due amount while ReceivedAmount keeps what
            // was entered: with 80 due and 100 entered, 80 is settled and 100 received. There is
            // no card, voucher or instrument data, so those fields are empty or zero and both
            // dates are the current time.
            m_PaymentInfoList.Add(
                new VMPaymentInfo {
                    PaidToOrReceiptFromId = Customer != null ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                    PaidToOrReceiptFromName = Customer != null ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName,
                    DueAmount = _DueAmount,
                    PaymentMode = POSConstants.PAYMENT_MOBILEMONEY,
                    SettledAmount = _Amount <= _DueAmount ? _Amount : _DueAmount,
                    ReceivedAmount = _Amount,
                    CardOrBankOrVoucherName = "",
                    InstrumentNumber = "",
                    InstrumentIssueDate = CDT.GetCurrentDateTime(),
                    InstrumentAmount = 0,
                    ApprovalNumber = "",
                    ApprovalDateTime = CDT.GetCurrentDateTime(),
                    UserId = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    OfficeId = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SaleDeskId = ElteRio.LinkedPOS.IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                }
            );

            // The grid row shows the button's localized caption and the entered amount. It is
            // built before the entry string is reset to "0".
            DataGridViewRow row = new DataGridViewRow();

            DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
            cell1.Value = btnMobileMoney.Text;
            row.Cells.Add(cell1);

            DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
            cell2.Value = CFormatHelper.FormatNumber(_Amount, CLocale.DigitsAfterDecimalInAmount);
            row.Cells.Add(cell2);

            dgvPayments.Rows.Add(row);
            _AmountStr = "0";
            // Selects the new row, then CalculateTotal recomputes the totals from the updated
            // payments.
            dgvPayments.CurrentCell = row.Cells[0];
            row.Selected = true;

            CalculateTotal();
        }
        #endregion [--- Mobile Money ---]
    }
}

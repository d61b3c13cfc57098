/*
 * Collects the terms and up-front payments for putting a sale order on layby, and saves both
 * through the client context. On load the fields are filled either from a fresh layby record keyed
 * to the sale order's id or from an existing record, which is then marked for editing. Changing
 * the fee, period type or period count recomputes the layby total or the expiry date, and an
 * expiry set below the computed minimum is pushed back up to it. Each payment taken through the
 * receipt dialog goes into the layby record and the payments grid, and saving copies the fields,
 * totals and sold items into the record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Modal form: the caller sets SaleOrder, and optionally SaleOrderLayby, before showing it, and
    /// reads DialogResult afterwards. OK is set only after the save call returns.
    /// </summary>
    public class SaleOrderLaybyCreationDialog : ElteRio.Windows.ThemedForm
    {
        /// <summary>
        /// Cell positions in the payment rows built by btnAddPayment_Click; they match the
        /// designer's column order of date, payment mode and amount.
        /// </summary>
        public static readonly int CELL_INDEX_DATE          = 0;
        public static readonly int CELL_INDEX_PAYMENT_TYPE  = 1;
        public static readonly int CELL_INDEX_AMOUNT        = 2;

        /// <summary>
        /// Must be assigned before the form loads, because the load handler reads its id without a
        /// null check. Save changes it in place.
        /// </summary>
        VMSaleOrderEx m_SaleOrder;
        public VMSaleOrderEx SaleOrder
        {
            get { return m_SaleOrder; }
            set { m_SaleOrder = value; }
        }

        /// <summary>
        /// A null value at load means a new layby. A non-null value is edited and comes back filled
        /// in after a successful save.
        /// </summary>
        VMSaleOrderOnLayby m_SaleOrderLayby;
        public VMSaleOrderOnLayby SaleOrderLayby
        {
            get { return m_SaleOrderLayby; }
            set { m_SaleOrderLayby = value; }
        }

        /// <summary>
        /// Lowest expiry the expiry field accepts. It starts at the construction time and is
        /// replaced by each successful CalculateExpiry run.
        /// </summary>
        private DateTime m_MinExpiryDate = DateTime.Now;
        /// <summary>
        /// Left-aligned bold header style, used for the date and payment type headers; its font is
        /// also reused for both summary rows.
        /// </summary>
        private DataGridViewCellStyle headerCellStyle1 = new DataGridViewCellStyle()
        {
            Font = new Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
            ForeColor = System.Drawing.Color.FromArgb(64, 64, 64),
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            Alignment = DataGridViewContentAlignment.MiddleLeft
        };

        /// <summary>
        /// Same as headerCellStyle1 but right-aligned, so the amount header lines up with the
        /// right-aligned amount cells.
        /// </summary>
        private DataGridViewCellStyle headerCellStyle2 = new DataGridViewCellStyle()
        {
            Font = new Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
            ForeColor = System.Drawing.Color.FromArgb(64, 64, 64),
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            Alignment = DataGridViewContentAlignment.MiddleRight
        };

        /// <summary>
        /// Sum of the amount cells in the payments grid, rebuilt on every add-payment click; save
        /// compares it with the cancellation fee and stores it as Paid.
        /// </summary>
        private decimal m_PaidTotal = 0.0M;
        /// <summary>
        /// Paid total minus the sale order's grand total; only its sign and value for the summary
        /// row are used.
        /// </summary>
        private decimal m_Balance = 0.0M;
        public SaleOrderLaybyCreationDialog()
        {
            InitializeComponent();
        }

        private void SaleOrderLaybyCreationDialog_Load(object sender, EventArgs e)
        {
            // Skips runtime set-up in the designer, where the client context and sale order are
            // not available.
            if(this.DesignMode)
            {
                return;
            }

            btnAddPayment.Text = CLocale.GetTextByName("ADD_PAYMENT", "Add Payment");
            btnAddPayment.ToolTipText = CLocale.GetTextByName("ADD_PAYMENT", "Add Payment");

            foreach (DataGridViewColumn x in GridPayments.Columns)
            {
                // Turns the designer's header keys, such as DATE and AMOUNT, into localized text,
                // and uses the same text for the tooltip.
                x.HeaderText = x.ToolTipText = CLocale.GetTextByName(x.HeaderText);
            }

            GridPayments.Columns[CELL_INDEX_DATE].HeaderCell.Style = headerCellStyle1;
            GridPayments.Columns[CELL_INDEX_PAYMENT_TYPE].HeaderCell.Style = headerCellStyle1;
            GridPayments.Columns[CELL_INDEX_AMOUNT].HeaderCell.Style = headerCellStyle2;

            // The period type list comes from the cache, and each item's value is the number
            // CalculateExpiry switches on.
            foreach (var x in CClientContext.Current.LinkedPOS.Cache.PaymentPeriodTypes)
            {
                cboPaymentPeriodType.AddItem(new CListBoxInt32Item() { Text = x.Txt, Value = x.Val, Tag = x });
            }

            // A sale order without an id gets a new one here, and every sold item is pointed at it
            // so the layby items copied at save carry the same foreign key.
            if (string.IsNullOrWhiteSpace(SaleOrder.SaleOrderIdPK))
            {
                SaleOrder.SaleOrderIdPK = Guid.NewGuid().ToString();

                if (SaleOrder.SoldItems?.Count > 0)
                {
                    foreach (var x in SaleOrder.SoldItems)
                    {
                        x.SaleOrderIdFK = SaleOrder.SaleOrderIdPK;
                    }
                }
            }

            // New layby: its own id is the sale order's id, and both total fields start at the
            // grand total because the fee starts at zero.
            if (m_SaleOrderLayby == null)
            {
                m_SaleOrderLayby = new VMSaleOrderOnLayby() { Action = ElteRio.Common.enAction.Add };
                m_SaleOrderLayby.SaleOrderOnLaybyIdPK = SaleOrder.SaleOrderIdPK;
                fldReferenceNumber._Value = "";
                fldSaleOrderTotal._Value = SaleOrder.GrandTotal;
                fldLaybyTotal._Value = SaleOrder.GrandTotal;
                cboPaymentPeriodType._SelectedValue = 3; // Monthly
                fldLaybyStartDate._Value = DateTime.Today;
            }
            else
            {
                // Existing layby: each stored value is copied back into its field, so the form
                // reopens with the last saved terms.
                m_SaleOrderLayby.Action = ElteRio.Common.enAction.Edit;
                fldReferenceNumber._Value = m_SaleOrderLayby.ReferenceNumber;
                fldSaleOrderTotal._Value = m_SaleOrderLayby.SaleOrderTotal;
                fldLaybyFee._Value = m_SaleOrderLayby.LaybyFee;
                fldLaybyTotal._Value = m_SaleOrderLayby.LaybyTotal;
                cboPaymentPeriodType._SelectedValue = m_SaleOrderLayby.PaymentPeriodTypeIdFK;
                fldPaymentPeriod._Value = m_SaleOrderLayby.PaymentPeriod;
                fldLaybyStartDate._Value = m_SaleOrderLayby.LaybyStartDate;
                // Run before the stored expiry is applied so that m_MinExpiryDate comes from the
                // stored start date and period, not from the construction time.
                CalculateExpiry();
                // The expiry is assigned after the minimum is worked out from the stored start
                // date, so the stored expiry overrides the result and the clamp lifts it only when
                // it lies before that minimum.
                fldLaybyExpiry._Value = m_SaleOrderLayby.LaybyExpiryDate;
                fldLaybyCancellationFee._Value = m_SaleOrderLayby.CancellationFee;
            }
        }

        /// <summary>
        /// Layby total is the sale order total plus the fee; for example, a total of 100 and a fee
        /// of 5 show 105.
        /// </summary>
        private void fldLaybyFee__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            fldLaybyTotal._Value = fldSaleOrderTotal._Value + fldLaybyFee._Value;
        }

        private void cboPaymentPeriodType__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            CalculateExpiry();
        }

        private void fldPaymentPeriod__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            CalculateExpiry();
        }

        /// <summary>
        /// Works out the expiry from the start date, the period type and the period count, and
        /// stores the same date as the new minimum. Day-based types multiply the count by 1, 7 or
        /// 14. Month-based types multiply it by 1, 3 or 6 months, and the last type adds years. For
        /// example, weekly with a count of 3 gives the start date plus 21 days. A type outside 0 to
        /// 6 leaves both values unchanged.
        /// </summary>
        private void CalculateExpiry()
        {
            int paymentPeriodType = cboPaymentPeriodType._SelectedValue;
            // The period field has a minimum of 1 and no decimal places, so the cast keeps the
            // count a whole number.
            int paymentPeriod = (int)fldPaymentPeriod._Value;

            try
            {
                if (paymentPeriodType == 0) // Daily
                {
                    fldLaybyExpiry._Value = (m_MinExpiryDate = fldLaybyStartDate._Value.Value.AddDays(paymentPeriod));
                }
                else if (paymentPeriodType == 1) // Weekly
                {
                    fldLaybyExpiry._Value = (m_MinExpiryDate = fldLaybyStartDate._Value.Value.AddDays(paymentPeriod * 7));
                }
                else if (paymentPeriodType == 2) // Fortnightly
                {
                    fldLaybyExpiry._Value = (m_MinExpiryDate = fldLaybyStartDate._Value.Value.AddDays(paymentPeriod * 14));
                }
                else if (paymentPeriodType == 3) // Monthly
                {
                    // AddMonths clamps to the last day of a shorter month, so a start on the 31st
                    // plus one month may land on the 30th or earlier.
                    fldLaybyExpiry._Value = (m_MinExpiryDate = fldLaybyStartDate._Value.Value.AddMonths(paymentPeriod));
                }
                else if (paymentPeriodType == 4) // Quarterly
                {
                    fldLaybyExpiry._Value = (m_MinExpiryDate = fldLaybyStartDate._Value.Value.AddMonths(paymentPeriod * 3));
                }
                else if (paymentPeriodType == 5) // Half Yearly
                {
                    fldLaybyExpiry._Value = (m_MinExpiryDate = fldLaybyStartDate._Value.Value.AddMonths(paymentPeriod * 6));
                }
                else if (paymentPeriodType == 6) // Yearly
                {
                    fldLaybyExpiry._Value = (m_MinExpiryDate = fldLaybyStartDate._Value.Value.AddYears(paymentPeriod));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pushes an expiry chosen before the minimum back up to it. If setting the value raises
        /// this event again, the value then equals the minimum, so the check does not set it a
        /// second time.
        /// </summary>
        private void fldLaybyExpiry__OnValueChanged(DateTimeField _Field, DateTime _NewValue)
        {
            if (fldLaybyExpiry._Value < m_MinExpiryDate)
            {
                fldLaybyExpiry._Value = m_MinExpiryDate;
            }
        }
        /// <summary>
        /// Opens the receipt dialog for the layby total. Every returned payment is added to the
        /// layby record's payment list, its payment info list and the grid. The summary is then
        /// rebuilt from all grid rows, including rows from earlier clicks, and this also happens
        /// when the dialog was cancelled.
        /// </summary>
        private void btnAddPayment_Click(object sender, EventArgs e)
        {
            // Split payments, foreign currencies, loyalty redemption and a nested layby are turned
            // off, and a short payment is allowed, since a deposit is usually less than the total.
            using (PaymentReceiptAdvDialog d = new PaymentReceiptAdvDialog() 
            { 
                _DueAmount = fldLaybyTotal._Value, 
                _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount, 
                _Account = SaleOrder.Customer,
                _AllowSplitPayment = false, 
                _AllowForeignCurrencies = false,
                _AllowLoyaltyRedemption = false,
                _AllowLayBy = false,
                _AllowCompleteWhenPaidAmountLessThanDueAmount = true
            })
            {
                if (d.ShowDialog(this) == DialogResult.OK)
                {
                    List<VMPaymentInfo> paymentInfoList = d._PaymentInfoList;
                    if (paymentInfoList?.Count > 0)
                    {
                        DataGridViewRow dataRow = null;
                        for (int i = 0; i < paymentInfoList.Count; i++)
                        {
                            // The new payment row points at the layby's id. Its date and created
                            // date are both taken from the payment info.
                            VMSaleOrderOnLaybyPayments paymentParams = new VMSaleOrderOnLaybyPayments()
                            {
                                Action                      = ElteRio.Common.enAction.Add,
                                SaleOrderOnLaybyPaymentIdPK = Guid.NewGuid().ToString(),
                                SaleOrderOnLaybyIdFK        = m_SaleOrderLayby.SaleOrderOnLaybyIdPK,
                                StartEndOfDayId             = CRuntimeSettings.StartEndOfDayId,
                                Description                 = CLocale.GetTextByName("LAYBY_PAYMENT_RECEIVED", "Layby Payment Received"),
                                PaymentDate                 = paymentInfoList[i].CreatedDate.Value,
                                PaymentMode                 = paymentInfoList[i].PaymentMode,
                                PaymentModeName             = paymentInfoList[i].PaymentModeName,
                                Amount                      = paymentInfoList[i].SettledAmount,
                                OfficeIdFK                  = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK               = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                CreatedBy                   = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                CreatedDate                 = paymentInfoList[i].CreatedDate.Value,
                            };

                            m_SaleOrderLayby.Payments.Add(paymentParams);
                            m_SaleOrderLayby.PaymentInfoList.Add(paymentInfoList[i]);

                            dataRow = new DataGridViewRow();
                            DataGridViewTextBoxCell textCell = null;

                            textCell = new DataGridViewTextBoxCell();
                            textCell.Value = paymentInfoList[i].CreatedDate.Value.FormDateTime(CLocale.DateFormat);
                            dataRow.Cells.Add(textCell);

                            textCell = new DataGridViewTextBoxCell();
                            textCell.Value = paymentInfoList[i].PaymentModeName;
                            dataRow.Cells.Add(textCell);

                            textCell = new DataGridViewTextBoxCell();
                            textCell.Value = paymentInfoList[i].SettledAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                            textCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dataRow.Cells.Add(textCell);

                            GridPayments.Rows.Add(dataRow);
                            // The tag ties the grid row back to its payment info for later lookup.
                            dataRow.Tag = paymentInfoList[i]; // tag the payment info with the row
                        }
                    }
                }
            }

            DataGridViewRow totalRow = null;
            DataGridViewRow balanceRow = null; 
            
            // Nothing is shown until at least one payment row exists.
            if(GridPayments.Rows.Count > 0)
            {
                // The total and balance rows are created once; later clicks reach them again by
                // index 0 and 1.
                if(GridSummary.Rows.Count == 0)
                {
                    totalRow = new DataGridViewRow();
                    totalRow.Cells.Add(new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("TOTAL", "Total") });
                    totalRow.Cells.Add(new DataGridViewTextBoxCell() { Value = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount) });
                    GridSummary.Rows.Add(totalRow);

                    totalRow.Cells[0].Style.Font      = headerCellStyle1.Font;
                    totalRow.Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    totalRow.Cells[1].Style.Font      = headerCellStyle1.Font;
                    totalRow.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                    balanceRow = new DataGridViewRow();
                    balanceRow.Cells.Add(new DataGridViewTextBoxCell() { Value = CLocale.GetTextByName("BALANCE", "Balance") });
                    balanceRow.Cells.Add(new DataGridViewTextBoxCell() { Value = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount) });
                    GridSummary.Rows.Add(balanceRow);

                    balanceRow.Cells[0].Style.Font      = headerCellStyle1.Font;
                    balanceRow.Cells[0].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    balanceRow.Cells[1].Style.Font      = headerCellStyle1.Font;
                    balanceRow.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    totalRow = GridSummary.Rows[0];
                    balanceRow = GridSummary.Rows[1];
                }

                // Reset before summing, so the total is rebuilt from the grid and does not add
                // onto the previous click's result.
                m_PaidTotal = 0.0M;
                foreach (DataGridViewRow x in GridPayments.Rows)
                {
                    m_PaidTotal += x.Cells[CELL_INDEX_AMOUNT].Value.ToDecimal(0.0M).Value;
                }

                // Subtracts the grand total without the layby fee. For example, payments of 30 and
                // 20 against a grand total of 120 give a balance of -70.
                m_Balance = m_PaidTotal - m_SaleOrder.GrandTotal;

                totalRow.Cells[1].Value = CFormatHelper.FormatNumber(m_PaidTotal, CLocale.DigitsAfterDecimalInAmount);

                // A shortfall is shown as a negative number in red. Full or over payment shows
                // zero in the total row's colour.
                if(m_Balance < 0.0M)
                {
                    balanceRow.Cells[1].Value = CFormatHelper.FormatNumber(m_Balance, CLocale.DigitsAfterDecimalInAmount);

                    // set fore color to red
                    balanceRow.Cells[0].Style.ForeColor = Color.Red;
                    balanceRow.Cells[1].Style.ForeColor = Color.Red;
                }
                else
                {
                    balanceRow.Cells[1].Value = CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount);

                    // restore fore color
                    balanceRow.Cells[0].Style.ForeColor = totalRow.Cells[0].Style.ForeColor;
                    balanceRow.Cells[1].Style.ForeColor = totalRow.Cells[1].Style.ForeColor;
                }
            }
        }

        /// <summary>
        /// Checks the reference number, asks for confirmation when the paid total is below the
        /// cancellation fee, copies everything into the layby record and passes it with the sale
        /// order to the save call. Either failed check returns without saving and leaves the dialog
        /// open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldReferenceNumber._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldReferenceNumber._LabelDisplayText));
                return;
            }

            // Yes continues the save; any other answer returns and leaves the dialog open.
            if (m_PaidTotal < fldLaybyCancellationFee._Value)
            {
                if (Msg.Question(ElteRio.Common.CLocale.GetTextByName("ERR_ADV_LESS_THAN_CXL_FEE", "Payment is less than cancellation fee. Are you sure you want to proceed with short payment?")) != DialogResult.Yes)
                {
                    return;
                }
            }

            // One timestamp is used for the created and modified dates, so a new record gets the
            // same value in both.
            DateTime now = CDT.GetCurrentDateTime();
            // Creator fields are set only for a new record; an edited record keeps the ones it was
            // loaded with.
            if (m_SaleOrderLayby.Action == ElteRio.Common.enAction.Add)
            {
                m_SaleOrderLayby.OfficeIdFK     = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                m_SaleOrderLayby.SalesDeskIdFK  = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                m_SaleOrderLayby.CreatedBy      = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                m_SaleOrderLayby.CreatedDate    = now;
            }

            m_SaleOrderLayby.ModifiedBy                     = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_SaleOrderLayby.ModifiedDate                   = now;
            m_SaleOrderLayby.ReferenceNumber                = fldReferenceNumber._Value;
            m_SaleOrderLayby.AccountIdFK                    = m_SaleOrder.AccountIdFK;
            m_SaleOrderLayby.AccountNumber                  = m_SaleOrder.AccountNumber;
            m_SaleOrderLayby.SaleOrderSubTotal              = m_SaleOrder.GrandSubTotal;
            m_SaleOrderLayby.SaleOrderDiscount              = m_SaleOrder.GrandDiscountAmount;
            m_SaleOrderLayby.SaleOrderTaxableSubTotal       = m_SaleOrder.GrandTaxableSubTotal;
            m_SaleOrderLayby.SaleOrderTax                   = m_SaleOrder.GrandTaxAmount;
            m_SaleOrderLayby.SaleOrderTotal                 = m_SaleOrder.GrandTotal;
            m_SaleOrderLayby.LaybyFee                       = fldLaybyFee._Value;
            m_SaleOrderLayby.LaybyTotal                     = fldLaybyTotal._Value;
            m_SaleOrderLayby.PaymentPeriodTypeIdFK          = cboPaymentPeriodType._SelectedValue;
            m_SaleOrderLayby.PaymentPeriod                  = (int)fldPaymentPeriod._Value;
            m_SaleOrderLayby.LaybyStartDate                 = fldLaybyStartDate._Value;
            m_SaleOrderLayby.LaybyExpiryDate                = fldLaybyExpiry._Value;
            m_SaleOrderLayby.CancellationFee                = fldLaybyCancellationFee._Value;
            m_SaleOrderLayby.Paid                           = m_PaidTotal;
            // The stored balance uses the layby total, fee included; for example, 100 plus a fee
            // of 5 with 50 paid stores 55.
            m_SaleOrderLayby.Balance                        = fldLaybyTotal._Value - m_PaidTotal;
            // Every save writes zero to the layby status field, whether the record is new or
            // edited.
            m_SaleOrderLayby.LaybyStatusIdPK                = 0;
            m_SaleOrder.LaybyFee                            = fldLaybyFee._Value;
            // The caller's sale order grand total grows by the fee on each save.
            m_SaleOrder.GrandTotal                          += fldLaybyFee._Value;
            m_SaleOrderLayby.TermsAndConditions             = fldTermsAndContions._Value;

            // The item list is rebuilt from scratch so it mirrors the current sold items with no
            // duplicates from an earlier save.
            m_SaleOrderLayby.LaybyItems.Clear();
            VMSaleOrderOnLaybyItems layByItem = null;
            foreach (var x in m_SaleOrder.SoldItems)
            {
                // Each layby item is injected from its sold item, and the layby item id is then
                // set to the sale order item's id.
                m_SaleOrderLayby.LaybyItems.Add(layByItem = CValueIjector.InjectFrom<VMSaleOrderOnLaybyItems>(new VMSaleOrderOnLaybyItems(), x));
                layByItem.SaleOrderOnLaybyItemIdPK = x.SaleOrderItemIdPK;
            }

            // If this call throws, DialogResult is never set and the form stays open.
            CClientContext.Current.LinkedPOS.SaveUpdateSaleOrderLayby(m_SaleOrderLayby, m_SaleOrder);

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-row layout: a 30-pixel heading, the client area, a 100-pixel terms panel
        /// and a 40-pixel button row. The client area splits 45 to 55 between the field panel and
        /// the payments panel. Fields docked to the top of the left panel stack in reverse order of
        /// addition, so the reference number added last sits at the top. Labels and grid headers
        /// hold localization keys, and the grid headers are translated in the load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle summaryCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleOrderLaybyCreationDialog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeading = new ElteRio.Windows.Heading1();
            this.tblClient = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeft = new ElteRio.Windows.PanelEx();
            this.fldLaybyCancellationFee = new ElteRio.Windows.NumericField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldLaybyExpiry = new ElteRio.Windows.DateTimeField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldLaybyStartDate = new ElteRio.Windows.DateTimeField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldPaymentPeriod = new ElteRio.Windows.NumericField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.cboPaymentPeriodType = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldLaybyTotal = new ElteRio.Windows.NumericField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldLaybyFee = new ElteRio.Windows.NumericField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldSaleOrderTotal = new ElteRio.Windows.NumericField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldReferenceNumber = new ElteRio.Windows.TextBoxField();
            this.pnlRight = new ElteRio.Windows.PanelEx();
            this.GridPayments = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPaymentMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridSummary = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbPayments = new System.Windows.Forms.ToolStrip();
            this.btnAddPayment = new System.Windows.Forms.ToolStripButton();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.pnlButtonWrapper = new System.Windows.Forms.Panel();
            this.btnSave = new ElteRio.Windows.ButtonEx();
            this.pnlTermsAndConditions = new ElteRio.Windows.PanelEx();
            this.fldTermsAndContions = new ElteRio.Windows.MultilineField();
            this.tblMain.SuspendLayout();
            this.tblClient.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSummary)).BeginInit();
            this.tbPayments.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.pnlTermsAndConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblClient, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            this.tblMain.Controls.Add(this.pnlTermsAndConditions, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(1, 24);
            this.tblMain.Margin = new System.Windows.Forms.Padding(4);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.Size = new System.Drawing.Size(648, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new System.Drawing.Point(0, 0);
            this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(648, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "LAYBY";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblClient
            // 
            this.tblClient.ColumnCount = 2;
            this.tblClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tblClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tblClient.Controls.Add(this.pnlLeft, 0, 0);
            this.tblClient.Controls.Add(this.pnlRight, 1, 0);
            this.tblClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblClient.Location = new System.Drawing.Point(4, 34);
            this.tblClient.Margin = new System.Windows.Forms.Padding(4);
            this.tblClient.Name = "tblClient";
            this.tblClient.RowCount = 1;
            this.tblClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblClient.Size = new System.Drawing.Size(640, 397);
            this.tblClient.TabIndex = 1;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldLaybyCancellationFee);
            this.pnlLeft.Controls.Add(this.separator7);
            this.pnlLeft.Controls.Add(this.fldLaybyExpiry);
            this.pnlLeft.Controls.Add(this.separator6);
            this.pnlLeft.Controls.Add(this.fldLaybyStartDate);
            this.pnlLeft.Controls.Add(this.separator5);
            this.pnlLeft.Controls.Add(this.fldPaymentPeriod);
            this.pnlLeft.Controls.Add(this.separator4);
            this.pnlLeft.Controls.Add(this.cboPaymentPeriodType);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.fldLaybyTotal);
            this.pnlLeft.Controls.Add(this.separator2);
            this.pnlLeft.Controls.Add(this.fldLaybyFee);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldSaleOrderTotal);
            this.pnlLeft.Controls.Add(this.separator8);
            this.pnlLeft.Controls.Add(this.fldReferenceNumber);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(2);
            this.pnlLeft.Size = new System.Drawing.Size(286, 397);
            this.pnlLeft.TabIndex = 1;
            // 
            // fldLaybyCancellationFee
            // 
            this.fldLaybyCancellationFee._DecimalPlaces = 2;
            this.fldLaybyCancellationFee._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldLaybyCancellationFee._LabelText = "CANCELLATION_FEE";
            this.fldLaybyCancellationFee._Mandatory = false;
            this.fldLaybyCancellationFee._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.fldLaybyCancellationFee._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyCancellationFee._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldLaybyCancellationFee._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyCancellationFee._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLaybyCancellationFee.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyCancellationFee.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLaybyCancellationFee.Location = new System.Drawing.Point(2, 347);
            this.fldLaybyCancellationFee.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyCancellationFee.Name = "fldLaybyCancellationFee";
            this.fldLaybyCancellationFee.Size = new System.Drawing.Size(280, 40);
            this.fldLaybyCancellationFee.TabIndex = 12;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 3;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(2, 344);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator7.Size = new System.Drawing.Size(280, 3);
            this.separator7.TabIndex = 13;
            this.separator7.TabStop = false;
            // 
            // fldLaybyExpiry
            // 
            this.fldLaybyExpiry._AutoSetToday = true;
            this.fldLaybyExpiry._CustomFormat = "dd/MM/yyyy";
            this.fldLaybyExpiry._LabelText = "EXPIRY_DATE";
            this.fldLaybyExpiry._ReadOnly = false;
            this.fldLaybyExpiry._Value = new System.DateTime(2024, 5, 16, 0, 0, 0, 0);
            this.fldLaybyExpiry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyExpiry.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLaybyExpiry.Location = new System.Drawing.Point(2, 304);
            this.fldLaybyExpiry.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyExpiry.Name = "fldLaybyExpiry";
            this.fldLaybyExpiry.Size = new System.Drawing.Size(280, 40);
            this.fldLaybyExpiry.TabIndex = 10;
            this.fldLaybyExpiry.TextAfterChange = "";
            this.fldLaybyExpiry._OnValueChanged += new ElteRio.Windows.DateTimeValueChanged(this.fldLaybyExpiry__OnValueChanged);
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 3;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(2, 301);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator6.Size = new System.Drawing.Size(280, 3);
            this.separator6.TabIndex = 11;
            this.separator6.TabStop = false;
            // 
            // fldLaybyStartDate
            // 
            this.fldLaybyStartDate._AutoSetToday = true;
            this.fldLaybyStartDate._CustomFormat = "dd/MM/yyyy";
            this.fldLaybyStartDate._LabelText = "START_DATE";
            this.fldLaybyStartDate._ReadOnly = true;
            this.fldLaybyStartDate._Value = new System.DateTime(2024, 5, 16, 0, 0, 0, 0);
            this.fldLaybyStartDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyStartDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLaybyStartDate.Location = new System.Drawing.Point(2, 261);
            this.fldLaybyStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyStartDate.Name = "fldLaybyStartDate";
            this.fldLaybyStartDate.Size = new System.Drawing.Size(280, 40);
            this.fldLaybyStartDate.TabIndex = 8;
            this.fldLaybyStartDate.TabStop = false;
            this.fldLaybyStartDate.TextAfterChange = "";
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 3;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(2, 258);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator5.Size = new System.Drawing.Size(280, 3);
            this.separator5.TabIndex = 9;
            this.separator5.TabStop = false;
            // 
            // fldPaymentPeriod
            // 
            this.fldPaymentPeriod._DecimalPlacesMode = ElteRio.Windows.enDecimalPlacesMode.Custom;
            this.fldPaymentPeriod._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldPaymentPeriod._LabelText = "PAYMENT_PERIOD";
            this.fldPaymentPeriod._Mandatory = false;
            this.fldPaymentPeriod._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.fldPaymentPeriod._MinimumValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldPaymentPeriod._Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldPaymentPeriod._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaymentPeriod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaymentPeriod.Location = new System.Drawing.Point(2, 218);
            this.fldPaymentPeriod.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentPeriod.Name = "fldPaymentPeriod";
            this.fldPaymentPeriod.Size = new System.Drawing.Size(280, 40);
            this.fldPaymentPeriod.TabIndex = 14;
            this.fldPaymentPeriod._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldPaymentPeriod__OnValueChanged);
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 3;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(2, 215);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator4.Size = new System.Drawing.Size(280, 3);
            this.separator4.TabIndex = 7;
            this.separator4.TabStop = false;
            // 
            // cboPaymentPeriodType
            // 
            this.cboPaymentPeriodType._AllowNewValues = false;
            this.cboPaymentPeriodType._LabelText = "PAYMENT_PERIOD_TYPE";
            this.cboPaymentPeriodType._Mandatory = false;
            this.cboPaymentPeriodType._ReadOnly = false;
            this.cboPaymentPeriodType._SelectedIndex = -1;
            this.cboPaymentPeriodType._SelectedText = "";
            this.cboPaymentPeriodType._SelectedValue = int.MinValue;
            this.cboPaymentPeriodType._Sorted = false;
            this.cboPaymentPeriodType._ValueMaxLength = 100;
            this.cboPaymentPeriodType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cboPaymentPeriodType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboPaymentPeriodType.Location = new System.Drawing.Point(2, 174);
            this.cboPaymentPeriodType.Margin = new System.Windows.Forms.Padding(0);
            this.cboPaymentPeriodType.Name = "cboPaymentPeriodType";
            this.cboPaymentPeriodType.Size = new System.Drawing.Size(280, 41);
            this.cboPaymentPeriodType.TabIndex = 6;
            this.cboPaymentPeriodType._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.cboPaymentPeriodType__OnSelectedItemChanged);
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 3;
            this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new System.Drawing.Point(2, 171);
            this.separator3.Margin = new System.Windows.Forms.Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator3.Size = new System.Drawing.Size(280, 3);
            this.separator3.TabIndex = 5;
            this.separator3.TabStop = false;
            // 
            // fldLaybyTotal
            // 
            this.fldLaybyTotal._DecimalPlaces = 2;
            this.fldLaybyTotal._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldLaybyTotal._LabelText = "LAYBY_SALE_TOTAL";
            this.fldLaybyTotal._Mandatory = false;
            this.fldLaybyTotal._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.fldLaybyTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldLaybyTotal._ReadOnly = true;
            this.fldLaybyTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLaybyTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLaybyTotal.Location = new System.Drawing.Point(2, 131);
            this.fldLaybyTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyTotal.Name = "fldLaybyTotal";
            this.fldLaybyTotal.Size = new System.Drawing.Size(280, 40);
            this.fldLaybyTotal.TabIndex = 4;
            this.fldLaybyTotal.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 3;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(2, 128);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator2.Size = new System.Drawing.Size(280, 3);
            this.separator2.TabIndex = 3;
            this.separator2.TabStop = false;
            // 
            // fldLaybyFee
            // 
            this.fldLaybyFee._DecimalPlaces = 2;
            this.fldLaybyFee._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldLaybyFee._LabelText = "LAYBY_FEE";
            this.fldLaybyFee._Mandatory = false;
            this.fldLaybyFee._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.fldLaybyFee._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyFee._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldLaybyFee._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldLaybyFee._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldLaybyFee.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldLaybyFee.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldLaybyFee.Location = new System.Drawing.Point(2, 88);
            this.fldLaybyFee.Margin = new System.Windows.Forms.Padding(0);
            this.fldLaybyFee.Name = "fldLaybyFee";
            this.fldLaybyFee.Size = new System.Drawing.Size(280, 40);
            this.fldLaybyFee.TabIndex = 2;
            this.fldLaybyFee._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldLaybyFee__OnValueChanged);
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 3;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(2, 85);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator1.Size = new System.Drawing.Size(280, 3);
            this.separator1.TabIndex = 1;
            this.separator1.TabStop = false;
            // 
            // fldSaleOrderTotal
            // 
            this.fldSaleOrderTotal._DecimalPlaces = 2;
            this.fldSaleOrderTotal._Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.fldSaleOrderTotal._LabelText = "SALE_ORDER_TOTAL";
            this.fldSaleOrderTotal._Mandatory = false;
            this.fldSaleOrderTotal._MaximumValue = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.fldSaleOrderTotal._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldSaleOrderTotal._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldSaleOrderTotal._ReadOnly = true;
            this.fldSaleOrderTotal._Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.fldSaleOrderTotal._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldSaleOrderTotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldSaleOrderTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSaleOrderTotal.Location = new System.Drawing.Point(2, 45);
            this.fldSaleOrderTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldSaleOrderTotal.Name = "fldSaleOrderTotal";
            this.fldSaleOrderTotal.Size = new System.Drawing.Size(280, 40);
            this.fldSaleOrderTotal.TabIndex = 0;
            this.fldSaleOrderTotal.TabStop = false;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 3;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(2, 42);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.separator8.Size = new System.Drawing.Size(280, 3);
            this.separator8.TabIndex = 15;
            this.separator8.TabStop = false;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = false;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = false;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 100;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new System.Drawing.Point(2, 2);
            this.fldReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new System.Drawing.Size(280, 40);
            this.fldReferenceNumber.TabIndex = 16;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.GridPayments);
            this.pnlRight.Controls.Add(this.GridSummary);
            this.pnlRight.Controls.Add(this.tbPayments);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(290, 0);
            this.pnlRight.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(2);
            this.pnlRight.Size = new System.Drawing.Size(350, 397);
            this.pnlRight.TabIndex = 2;
            // 
            // GridPayments
            // 
            this.GridPayments.AllowUserToAddRows = false;
            this.GridPayments.AllowUserToDeleteRows = false;
            this.GridPayments.AllowUserToResizeRows = false;
            this.GridPayments.BackgroundColor = System.Drawing.SystemColors.Window;
            this.GridPayments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridPayments.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.GridPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colPaymentMode,
            this.colAmount});
            this.GridPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPayments.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridPayments.Location = new System.Drawing.Point(4, 37);
            this.GridPayments.Margin = new System.Windows.Forms.Padding(0);
            this.GridPayments.MultiSelect = false;
            this.GridPayments.Name = "GridPayments";
            this.GridPayments.RowHeadersVisible = false;
            this.GridPayments.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GridPayments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridPayments.Size = new System.Drawing.Size(344, 310);
            this.GridPayments.TabIndex = 8;
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDate.Frozen = true;
            this.colDate.HeaderText = "DATE";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDate.ToolTipText = "DATE";
            this.colDate.Width = 80;
            // 
            // colPaymentMode
            // 
            this.colPaymentMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colPaymentMode.Frozen = true;
            this.colPaymentMode.HeaderText = "PAYMENT_TYPE";
            this.colPaymentMode.Name = "colPaymentMode";
            this.colPaymentMode.ReadOnly = true;
            this.colPaymentMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPaymentMode.ToolTipText = "PAYMENT_TYPE";
            this.colPaymentMode.Width = 150;
            // 
            // colAmount
            // 
            this.colAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAmount.Frozen = true;
            this.colAmount.HeaderText = "AMOUNT";
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAmount.ToolTipText = "AMOUNT";
            // 
            // GridSummary
            // 
            this.GridSummary.AllowUserToAddRows = false;
            this.GridSummary.AllowUserToDeleteRows = false;
            this.GridSummary.AllowUserToResizeRows = false;
            this.GridSummary.BackgroundColor = System.Drawing.SystemColors.Window;
            this.GridSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridSummary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.GridSummary.ColumnHeadersVisible = false;
            this.GridSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            summaryCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            summaryCellStyle.BackColor = System.Drawing.SystemColors.Window;
            summaryCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            summaryCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            summaryCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            summaryCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            summaryCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GridSummary.DefaultCellStyle = summaryCellStyle;
            this.GridSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GridSummary.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridSummary.Location = new System.Drawing.Point(4, 347);
            this.GridSummary.Margin = new System.Windows.Forms.Padding(0);
            this.GridSummary.MultiSelect = false;
            this.GridSummary.Name = "GridSummary";
            this.GridSummary.RowHeadersVisible = false;
            this.GridSummary.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.GridSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridSummary.Size = new System.Drawing.Size(344, 48);
            this.GridSummary.TabIndex = 10;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "TOTAL";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.ToolTipText = "TOTAL";
            this.dataGridViewTextBoxColumn2.Width = 230;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.Frozen = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "AMOUNT";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.ToolTipText = "AMOUNT";
            // 
            // tbPayments
            // 
            this.tbPayments.AutoSize = false;
            this.tbPayments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddPayment});
            this.tbPayments.Location = new System.Drawing.Point(4, 2);
            this.tbPayments.Name = "tbPayments";
            this.tbPayments.Size = new System.Drawing.Size(344, 35);
            this.tbPayments.TabIndex = 9;
            this.tbPayments.Text = "toolStrip1";
            // 
            // btnAddPayment
            // 
            this.btnAddPayment.AutoSize = false;
            this.btnAddPayment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddPayment.Image = global::ElteRio.LinkedPOS.Properties.Resources.new_24x24;
            this.btnAddPayment.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddPayment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddPayment.Name = "btnAddPayment";
            this.btnAddPayment.Size = new System.Drawing.Size(42, 32);
            this.btnAddPayment.Text = "ADD_PAYMENT";
            this.btnAddPayment.ToolTipText = "ADD_PAYMENTT";
            this.btnAddPayment.Click += new System.EventHandler(this.btnAddPayment_Click);
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Controls.Add(this.pnlButtonWrapper, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 535);
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(648, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnClose.Location = new System.Drawing.Point(506, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 34);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlButtonWrapper
            // 
            this.pnlButtonWrapper.Controls.Add(this.btnSave);
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(381, 3);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new System.Drawing.Size(119, 34);
            this.pnlButtonWrapper.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.DisplayText = "";
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSave.Location = new System.Drawing.Point(0, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 34);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlTermsAndConditions
            // 
            this.pnlTermsAndConditions.Controls.Add(this.fldTermsAndContions);
            this.pnlTermsAndConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTermsAndConditions.Location = new System.Drawing.Point(0, 435);
            this.pnlTermsAndConditions.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTermsAndConditions.Name = "pnlTermsAndConditions";
            this.pnlTermsAndConditions.Padding = new System.Windows.Forms.Padding(2);
            this.pnlTermsAndConditions.Size = new System.Drawing.Size(648, 100);
            this.pnlTermsAndConditions.TabIndex = 3;
            // 
            // fldTermsAndContions
            // 
            this.fldTermsAndContions._AllowedCahracters = "";
            this.fldTermsAndContions._LabelText = "TERMS_AND_CONTIONS";
            this.fldTermsAndContions._LineCount = 3;
            this.fldTermsAndContions._Mandatory = false;
            this.fldTermsAndContions._NotAllowedCahracters = "";
            this.fldTermsAndContions._ReadOnly = false;
            this.fldTermsAndContions._Value = "";
            this.fldTermsAndContions._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTermsAndContions._ValueMaxLength = 4000;
            this.fldTermsAndContions._ValueMinLength = 0;
            this.fldTermsAndContions._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldTermsAndContions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldTermsAndContions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldTermsAndContions.Location = new System.Drawing.Point(2, 2);
            this.fldTermsAndContions.Margin = new System.Windows.Forms.Padding(0);
            this.fldTermsAndContions.Name = "fldTermsAndContions";
            this.fldTermsAndContions.Size = new System.Drawing.Size(644, 82);
            this.fldTermsAndContions.TabIndex = 0;
            this.fldTermsAndContions.TextAfterChange = "";
            // 
            // SaleOrderLaybyCreationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(650, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "SaleOrderLaybyCreationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LAYBY";
            this.Load += new System.EventHandler(this.SaleOrderLaybyCreationDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblClient.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSummary)).EndInit();
            this.tbPayments.ResumeLayout(false);
            this.tbPayments.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.pnlButtonWrapper.ResumeLayout(false);
            this.pnlTermsAndConditions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.Heading1 lblHeading;
        private System.Windows.Forms.TableLayoutPanel tblClient;
        private ElteRio.Windows.PanelEx pnlLeft;
        private ElteRio.Windows.PanelEx pnlRight;
        private ElteRio.Windows.NumericField fldSaleOrderTotal;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.NumericField fldLaybyFee;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.NumericField fldLaybyTotal;
        private ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.ComboBoxInt32ValueField cboPaymentPeriodType;
        private ElteRio.Windows.Separator separator4;
        private ElteRio.Windows.DateTimeField fldLaybyStartDate;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.DateTimeField fldLaybyExpiry;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.NumericField fldLaybyCancellationFee;
        /// <summary>
        /// Rows are added only in code; each holds date, payment mode and right-aligned amount text
        /// and is tagged with its payment info.
        /// </summary>
        private System.Windows.Forms.DataGridView GridPayments;
        private System.Windows.Forms.ToolStrip tbPayments;
        private System.Windows.Forms.ToolStripButton btnAddPayment;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.NumericField fldPaymentPeriod;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private ElteRio.Windows.ButtonEx btnClose;
        private ElteRio.Windows.ButtonEx btnSave;
        private System.Windows.Forms.Panel pnlButtonWrapper;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.TextBoxField fldReferenceNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaymentMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        /// <summary>
        /// Holds just the total row and the balance row, created on the first payment and updated
        /// afterwards.
        /// </summary>
        private System.Windows.Forms.DataGridView GridSummary;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private ElteRio.Windows.PanelEx pnlTermsAndConditions;
        private ElteRio.Windows.MultilineField fldTermsAndContions;
    }
}

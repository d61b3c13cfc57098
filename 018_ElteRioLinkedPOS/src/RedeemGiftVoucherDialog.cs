/*
 * Looks up a sold gift voucher by the code the cashier enters, shows its amount, issue and expiry
 * dates and whether it can be redeemed, and on OK fills the payment info with the voucher amount.
 * The search handler fetches the voucher through the linked POS client context, rejects expired,
 * redeemed or cancelled vouchers, and enables OK only when every check passes. The OK handler
 * reruns that search first, so a code edited after a search is checked again. A caller reads
 * PaymentInfo once the dialog ends with DialogResult.OK.
 */
using System;
using System.Diagnostics;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS
{
    public partial class RedeemGiftVoucherDialog : ThemedForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMPaymentInfo m_PaymentInfo = new VMPaymentInfo();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enPaymentMode m_PaymentMode;

        /// <summary>
        /// The lookup receives this field by ref and replaces it with the latest result, which the
        /// search handler allows to be null.
        /// </summary>
        VMSoldGiftVoucherSoldSold m_GiftVoucher = new VMSoldGiftVoucherSoldSold();

        public VMPaymentInfo PaymentInfo
        {
            get { return m_PaymentInfo; }
            set
            {
                m_PaymentInfo = value;
            }
        }

        public enPaymentMode PaymentMode
        {
            get { return m_PaymentMode; }
            set { m_PaymentMode = value; }
        }

        public RedeemGiftVoucherDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// The title and heading hold text keys that are translated here at load time. OK starts
        /// disabled until a search finds a redeemable voucher.
        /// </summary>
        private void GiftVoucherDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }


            Text = CLocale.GetTextByName(Text);
            lblHeading.Text = CLocale.GetTextByName(lblHeading.Text);


            btnOk.Enabled = false;
        }

        private void fldCode__OnSearchClick(SearchField _Field)
        {
            // Disabling OK first means every early return below leaves it off, and btnOk_Click
            // reads that as a failed lookup.
            btnOk.Enabled = false;

            if (String.IsNullOrWhiteSpace(fldGiftVoucherCode._Value))
            {
                fldGiftVoucherCode.Focus();
                return;
            }

            CClientContext.Current.LinkedPOS.GetSoldGiftVoucher(fldGiftVoucherCode._Value, ref m_GiftVoucher);

            if (m_GiftVoucher == null || String.IsNullOrWhiteSpace(m_GiftVoucher.GiftVoucherSoldCode))
            {
                Msg.Err(CLocale.GetTextByName("ERR_GIFT_VOUCHER_NOT_FOUND", "Gift Voucher not found."));
                return;
            }

            // Both the expiry date and the status are checked, so a voucher past its date is
            // treated as expired even if its status still says otherwise. Because this test comes
            // first, an expired voucher that is also redeemed or cancelled is reported as expired.
            if (m_GiftVoucher.GiftVoucherSoldExpiryDate < CDT.GetCurrentDateTime() || m_GiftVoucher.GiftVoucherSoldStatusIdFK == (long)enGiftVoucherSoldStatus.EXPIRED)
            {
                fldCanBeRedeemed._Value = CLocale.GetTextByName("NO", "No");
                Msg.Err(CLocale.GetTextByName("ERR_GIFT_VOUCHER_EXPIRED", "Gift Voucher has expired."));
                return;
            }

            if (m_GiftVoucher.GiftVoucherSoldStatusIdFK == (long)enGiftVoucherSoldStatus.REDEEMED)
            {
                fldCanBeRedeemed._Value = CLocale.GetTextByName("NO", "No");
                Msg.Err(CLocale.GetTextByName("ERR_GIFT_VOUCHER_ALREADY_REDEEMED", "Gift Voucher has already been redeemed."));
                return;
            }

            if (m_GiftVoucher.GiftVoucherSoldStatusIdFK == (long)enGiftVoucherSoldStatus.CANCELLED)
            {
                fldCanBeRedeemed._Value = CLocale.GetTextByName("NO", "No");
                Msg.Err(CLocale.GetTextByName("ERR_GIFT_VOUCHER_CANCELLED", "Gift Voucher has been cancelled."));
                return;
            }

            fldAmount._Value = CFormatHelper.FormatNumber(m_GiftVoucher.GiftVoucherAmount, CLocale.DigitsAfterDecimalInAmount);
            fldIssuedOnDate._Value = m_GiftVoucher.CreatedDate;
            fldExpiryDate._Value = m_GiftVoucher.GiftVoucherSoldExpiryDate;
            fldCanBeRedeemed._Value = CLocale.GetTextByName("YES", "Yes");
            btnOk.Enabled = true;
        }

        /// <summary>
        /// The whole voucher amount is settled at once, so the amount must be positive and no
        /// larger than the amount still due.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            fldCode__OnSearchClick(fldGiftVoucherCode);

            if (!btnOk.Enabled)
            {
                return;
            }

            if (m_GiftVoucher.GiftVoucherAmount <= 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_GIFT_VOUCHER_INCORRECT_AMOUNT", "Gift Voucher has incorrect amount."));
                return;
            }

            // With a due amount of 50, a voucher for 60 is rejected here, while a voucher for 50
            // passes and sets SettledAmount to 50.
            if (m_GiftVoucher.GiftVoucherAmount > m_PaymentInfo.DueAmount)
            {
                Msg.Err(CLocale.GetTextByName("ERR_GIFT_VOUCHER_LESS_AMOUNT", "Gift Voucher amount must be less than Sale Order amount."));
                return;
            }

            m_PaymentInfo.SettledAmount = m_GiftVoucher.GiftVoucherAmount;
            // The current time becomes the approval time.
            m_PaymentInfo.ApprovalDateTime = CDT.GetCurrentDateTime();
            // The entered code is stored as the instrument number, and the current user's office
            // and sale desk are copied in.
            m_PaymentInfo.InstrumentNumber = fldGiftVoucherCode._Value;
            m_PaymentInfo.PaymentMode = (int)enPaymentMode.GiftVoucher;
            m_PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            // Setting DialogResult closes a form that was shown with ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

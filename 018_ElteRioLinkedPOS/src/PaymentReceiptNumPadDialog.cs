using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Cash receipt on the number pad for one split of an order. PaymentInfo.DueAmount is set by
    /// the caller and shown first. On OK the keyed amount is the received amount, and the settled
    /// amount is the received amount up to the due amount; the rest is change.
    /// </summary>
    public class PaymentReceiptNumPadDialog : AmountNumPadDialog
    {
        private VMPaymentInfo m_PaymentInfo = new VMPaymentInfo();
        public VMPaymentInfo PaymentInfo
        {
            get { return m_PaymentInfo; }
            set { m_PaymentInfo = value; }
        }

        /// <summary>
        /// When set, less than the due amount is refused.
        /// </summary>
        public bool _DueAmountMandatory { get; set; }

        public PaymentReceiptNumPadDialog()
        {
            m_Caption = "CASH";
            _DecimalPlaces = CLocale.DigitsAfterDecimalInAmount;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            _Amount = m_PaymentInfo.DueAmount;
            base.OnLoad(e);
        }

        protected override bool ValidateAmount()
        {
            if (_DueAmountMandatory && _Amount < m_PaymentInfo.DueAmount)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_AMOUNT_MUST_BE_EQUAL_OR_GREATER_THAN", "Amount must be equal to or greater than {0}."),
                    CFormatHelper.FormatNumber(m_PaymentInfo.DueAmount, CLocale.DigitsAfterDecimalInAmount)), this);
                return false;
            }

            m_PaymentInfo.ReceivedAmount = _Amount;
            m_PaymentInfo.SettledAmount = _Amount < m_PaymentInfo.DueAmount ? _Amount : m_PaymentInfo.DueAmount;
            m_PaymentInfo.BalAmount = m_PaymentInfo.ReceivedAmount - m_PaymentInfo.SettledAmount;
            return true;
        }
    }
}

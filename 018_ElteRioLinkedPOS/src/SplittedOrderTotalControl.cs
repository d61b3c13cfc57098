/*
 * Shows an order's total, paid and balance amounts as formatted text in one row of labels. Each
 * amount is held in a field whose setter stores the value and then rewrites all three value labels
 * through ApplyProperties. The balance is not derived from total and paid, so callers must set it
 * separately. On Load, the three caption labels are translated and the values drawn again.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class SplittedOrderTotalControl : UserControl
    {
        #region Private Properties
        private decimal m_TotalAmount = (decimal)0.0;
        private decimal m_PaidAmount = (decimal)0.0;
        private decimal m_BalanceAmount = (decimal)0.0;
        #endregion

        #region Public Properties

        public decimal TotalAmount
        {
            get
            {
                return m_TotalAmount;
            }
            set
            {
                this.m_TotalAmount = value;
                this.ApplyProperties();
            }
        }

        public decimal PaidAmount
        {
            get
            {
                return m_PaidAmount;
            }
            set
            {
                this.m_PaidAmount = value;
                this.ApplyProperties();
            }
        }

        public decimal BalanceAmount
        {
            get
            {
                return m_BalanceAmount;
            }
            set
            {
                this.m_BalanceAmount = value;
                this.ApplyProperties();
            }
        }
        #endregion

        public SplittedOrderTotalControl()
        {
            // Builds the labels before any property setter can reach ApplyProperties.
            InitializeComponent();
        }

        private void EqualSplitTotalPaymentControl_Load(object sender, EventArgs e)
        {
            // The caption text set in the designer, such as "TOTAL", is the key used to look up
            // the localized caption.
            lblTotalAmount.Text = CLocale.GetTextByName(lblTotalAmount.Text);
            lblPaidAmount.Text = CLocale.GetTextByName(lblPaidAmount.Text);
            lblBalanceAmount.Text = CLocale.GetTextByName(lblBalanceAmount.Text);
            this.ApplyProperties();
        }


        /// <summary>
        /// Rewrites all three value labels, not just the one that changed, each with the locale's
        /// number of digits after the decimal point.
        /// </summary>
        private void ApplyProperties()
        {
            if (lblTotalAmountValue != null)
            {
                lblTotalAmountValue.Text = CFormatHelper.FormatNumber(this.TotalAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            if (lblPaidAmountValue != null)
            {
                lblPaidAmountValue.Text = CFormatHelper.FormatNumber(this.PaidAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            if (lblBalanceAmountValue != null)
            {
                lblBalanceAmountValue.Text = CFormatHelper.FormatNumber(this.BalanceAmount, CLocale.DigitsAfterDecimalInAmount);
            }
        }
    }
}

/*
 * Looks up one account when the form loads, shows its details, photograph and loyalty balances,
 * and lets the user pick how much loyalty amount to consume. The caller sets AccountPK before
 * showing the dialog, because Load passes it to the account lookup. The amount box is capped at
 * the loaded loyalty amount by its change handler. The consume button is enabled only while the
 * box holds more than zero. Consume stores the chosen amount and a derived point count and closes
 * with OK, while Close returns Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class CustomerViewerDialog : ThemedForm
    {
        public CustomerViewerDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read only in Load, so changing it after the form has loaded has no effect.
        /// </summary>
        private string m_AccountPK = string.Empty;
        public string AccountPK
        {
            get { return this.m_AccountPK; }
            set { this.m_AccountPK = value; }
        }

        /// <summary>
        /// Stays null until Load; GetAccount fills it through the ref argument.
        /// </summary>
        private VMAccounts m_Customer = null;
        public VMAccounts Customer
        {
            get { return this.m_Customer; }
        }

        /// <summary>
        /// Load overwrites this and LoyaltyAmount with the account balances when an account is
        /// found; otherwise they keep whatever the caller set.
        /// </summary>
        private decimal m_LoyaltyPoints = 0.0M;
        public decimal LoyaltyPoints
        {
            get { return this.m_LoyaltyPoints; }
            set { this.m_LoyaltyPoints = value; }
        }

        private decimal m_LoyaltyAmount = 0.0M;
        public decimal LoyaltyAmount
        {
            get { return this.m_LoyaltyAmount; }
            set { this.m_LoyaltyAmount = value; }
        }

        /// <summary>
        /// Set only by the consume button, so after Cancel it keeps its previous value.
        /// </summary>
        private decimal m_ConsumeLoyaltyPoints = 0.0M;
        public decimal ConsumeLoyaltyPoints
        {
            get { return this.m_ConsumeLoyaltyPoints; }
            set { this.m_ConsumeLoyaltyPoints = value; }
        }

        private decimal m_ConsumeLoyaltyAmount = 0.0M;
        public decimal ConsumeLoyaltyAmount
        {
            get { return this.m_ConsumeLoyaltyAmount; }
            set { this.m_ConsumeLoyaltyAmount = value; }
        }

        private void CustomerViewerDialog_Load(object sender, EventArgs e)
        {
            // Returns early in the designer so no localization or account lookup runs there.
            if(base.DesignMode)
                return;
            
            // The designer captions hold lookup keys, which are replaced here by their localized
            // text.
            this.lblLoyaltyPointsCaption.Text = CLocale.GetTextByName(this.lblLoyaltyPointsCaption.Text);
            this.lblLoyaltyAmountCaption.Text = CLocale.GetTextByName(this.lblLoyaltyAmountCaption.Text); 
            

            // If no account comes back, the fields keep their empty designer values and the
            // loyalty amount keeps its prior value.
            CClientContext.Current.LinkedPOS.GetAccount(this.m_AccountPK, ref this.m_Customer);
            if (null != this.m_Customer)
            {
                this.fldAccountNumber._Value = this.m_Customer.AccountNumber;
                this.fldCustomerName._Value = this.m_Customer.AccountName;
                this.fldBadge._Value = this.m_Customer.BadgeName;
                this.fldPhone._Value = this.m_Customer.Phone;
                this.fldMobile._Value = this.m_Customer.Mobile;
                this.fldEmail._Value = this.m_Customer.Email;
                this.fldCreditLimit._Value = CFormatHelper.FormatNumber(this.m_Customer.CreditLimit.HasValue ? this.m_Customer.CreditLimit.Value : 0.0M, CLocale.DigitsAfterDecimalInAmount);
                this.fldLoyaltyPoints._Value = CFormatHelper.FormatNumber(this.m_Customer.BalanceLoyaltyPoints.HasValue ? this.m_Customer.BalanceLoyaltyPoints.Value : 0.0M, CLocale.DigitsAfterDecimalInAmount);
                if (this.m_Customer.Photograph != null && this.m_Customer.Photograph.Length > 0)
                {
                    this.ctrlPhotograph.Image = CTypeHelper.ToImage(this.m_Customer.Photograph);
                }
                // A missing balance counts as zero, so the box maximum and button state still get
                // a number.
                this.m_LoyaltyPoints = this.m_Customer.BalanceLoyaltyPoints.HasValue ? this.m_Customer.BalanceLoyaltyPoints.Value : 0.0M;
                this.m_LoyaltyAmount = this.m_Customer.BalanceLoyaltyAmount.HasValue ? this.m_Customer.BalanceLoyaltyAmount.Value : 0.0M;
                this.lblLoyaltyPointsValue.Text = CFormatHelper.FormatNumber(this.m_Customer.BalanceLoyaltyPoints.HasValue ? this.m_Customer.BalanceLoyaltyPoints.Value : 0.0M, CLocale.DigitsAfterDecimalInAmount);
                this.lblLoyaltyAmountValue.Text = CFormatHelper.FormatNumber(this.m_LoyaltyAmount, CLocale.DigitsAfterDecimalInAmount);
                // Starts with the whole balance selected for consumption.
                this.nudConsumeAmount._Value = (this.m_LoyaltyAmount);
                this.btnConsumeLoyaltyAmount.Enabled = (this.m_Customer.BalanceLoyaltyAmount.HasValue && this.m_Customer.BalanceLoyaltyAmount.Value > 0); 
            }
            // Defaults the result to the full balance, so a caller reading it after Cancel sees
            // the loaded amount.
            this.m_ConsumeLoyaltyAmount = this.m_LoyaltyAmount;
            // Recomputed from the box, so the button state also holds when no account was found.
            this.btnConsumeLoyaltyAmount.Enabled = (this.nudConsumeAmount._Value > 0);
            this.ActiveControl = this.nudConsumeAmount;
        }


        #region Events

        /// <summary>
        /// Example: with a balance of 50, entering 80 resets the box to 50; zero or lower skips the
        /// cap and leaves the button disabled.
        /// </summary>
        private void nudConsumeAmount__OnValueChanged(NumericBox _NumericBox, decimal _NewValue)
        {
            if (_NewValue > 0)
            {
                if (_NewValue > this.m_LoyaltyAmount)
                {
                    this.nudConsumeAmount._Value = (this.m_LoyaltyAmount);
                }
            }
            this.btnConsumeLoyaltyAmount.Enabled = (this.nudConsumeAmount._Value > 0);
        }

        #endregion

        #region Buttons

        private void btnConsume_Click(object sender, EventArgs e)
        {
            // Ignores a click that arrives while the amount is zero, leaving the dialog open.
            if (this.nudConsumeAmount._Value <= 0)
            {
                return;
            }
            this.m_ConsumeLoyaltyAmount = (this.nudConsumeAmount._Value);
            // Points are the amount times the reward rate, truncated by the int cast: 12.5 at a
            // rate of 3 gives 37.5, stored as 37.
            this.m_ConsumeLoyaltyPoints = (int)(this.m_ConsumeLoyaltyAmount * CRuntimeSettings.ConvertRewardNumberOfPoints);
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog without touching ConsumeLoyaltyPoints.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}

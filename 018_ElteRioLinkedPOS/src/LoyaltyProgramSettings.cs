/*
 * Shows and edits the loyalty program's two rules: points earned per amount spent, and how many
 * points convert into what amount. The Load handler localizes the labels, picks a currency prefix
 * for both amount boxes and fills the four numeric boxes from runtime settings. The read-only
 * properties return the boxes' current values, so callers read designer defaults until Load has
 * run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MessagingCommon;
using ElteRio.Windows;


namespace ElteRio.LinkedPOS
{
    public partial class LoyaltyProgramSettings : UserControl
    {
        public decimal RewardLoyaltyPoints
        {
            // Returns 0 only when the box field is null; otherwise it returns whatever the box
            // holds now, including user edits made after Load.
            get { return nudRewardLoyaltyPoints != null ? nudRewardLoyaltyPoints._Value : 0; }
        }
        public decimal ForEveryAmountSpent
        {
            get { return nudForEveryAmountSpent != null ? nudForEveryAmountSpent._Value : 0; }
        }

        public decimal ConvertRewardPoints
        {
            get { return nudConvertRewardPoints != null ? nudConvertRewardPoints._Value : 0; }
        }
        public decimal ConvertToAmount
        {
            get { return nudConvertToAmount != null ? nudConvertToAmount._Value : 0; }
        }

        public LoyaltyProgramSettings()
        {
            InitializeComponent();
        }


        private void LoyaltyProgramSettings_Load(object sender, EventArgs e)
        {
            if (this.IsDesignMode())
            {
                return;
            }

            // With the designer's fixed tab size mode, headers one pixel high effectively hide the
            // tab strip for the single page.
            ctrlTabLoyaltyProgramSettings.ItemSize = new Size(0, 1);
            // The designer text serves as the lookup name, so translating a second time would look
            // up already-translated text.
            lblRewardCustomerWith.Text = CLocale.GetTextByName(lblRewardCustomerWith.Text);
            lblPointsForEvery.Text = CLocale.GetTextByName(lblPointsForEvery.Text);
            // The symbol wins over the ISO code, and whitespace-only values are skipped. For
            // example, an empty symbol and an ISO code of "EUR" give "EUR ".
            lblCurrencySymbol.Text = "£ ";
            lblCurrencySymbol2.Text = "£ ";
            if (!string.IsNullOrWhiteSpace(CRuntimeSettings.CurrencySymbol))
            {
                lblCurrencySymbol.Text = CRuntimeSettings.CurrencySymbol + " ";
                lblCurrencySymbol2.Text = CRuntimeSettings.CurrencySymbol + " ";
            }
            else if (!string.IsNullOrWhiteSpace(CRuntimeSettings.CurrencyISOCode))
            {
                lblCurrencySymbol.Text = CRuntimeSettings.CurrencyISOCode + " ";
                lblCurrencySymbol2.Text = CRuntimeSettings.CurrencyISOCode + " ";
            }
            lblSpent.Text = CLocale.GetTextByName(lblSpent.Text);
            lblConvert.Text = CLocale.GetTextByName(lblConvert.Text);
            lblRewardPointsInto.Text = CLocale.GetTextByName(lblRewardPointsInto.Text);

            nudRewardLoyaltyPoints._Value = CRuntimeSettings.RewardLoyaltyPoints;
            // The spent-amount box is disabled in the designer, so its value comes only from this
            // setting.
            nudForEveryAmountSpent._Value = CRuntimeSettings.ForEveryAmountSpent;
            nudConvertRewardPoints._Value = CRuntimeSettings.ConvertRewardNumberOfPoints;
            nudConvertToAmount._Value = CRuntimeSettings.ConvertRewardPointsToAmount;
        }
    }
}

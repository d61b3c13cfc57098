/*
 * A recurring payment definition for one user profile: the payment type name, amount and
 * frequency, and IsEnabled as an int. ToString shows the name and the amount, formatted with the
 * locale's digits after the decimal.
 */
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMUserPaymentDefinitions : ViewModelBase
    {
        public int UserPaymentDefinitionIdPK { get; set; }
        public int ProfileIdFK { get; set; }
        [MaxLength(100)]
        public string PaymentTypeName { get; set; }
        public decimal PaymentAmount { get; set; }
        public int PaymentFrequency { get; set; }
        public int IsEnabled { get; set; }

        public VMUserPaymentDefinitions()
        {
        }

        public override string ToString()
        {
            return string.Format("Name = {0}, Amount = {1}", PaymentTypeName, CFormatHelper.FormatNumber(PaymentAmount, CLocale.DigitsAfterDecimalInAmount));
        }
    }
}

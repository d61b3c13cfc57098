/*
 * Describes one payment type: a numeric id and a text id, display names and an icon, a base type,
 * a linked account, a display order and a disabled flag, with no logic.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMAccountingPaymentTypes : ViewModelBase
    {
        public int PaymentTypeIdPK { get; set; }
        public string PaymentTypeTextId { get; set; }
        public string PaymentTypeName { get; set; }
        public string PaymentTypeDisplayName { get; set; }
        public string PaymentTypeDisplayName2 { get; set; }
        public string PaymentTypeIconName { get; set; }
        public int PaymentBaseType { get; set; }
        public string AccountIdFK { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Disabled is an int, not a bool, so callers test it against a number.
        /// </summary>
        public int Disabled { get; set; }
    }
}

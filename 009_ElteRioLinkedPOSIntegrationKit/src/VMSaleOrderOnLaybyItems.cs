/*
 * One line item of a layby order, tied to it by SaleOrderOnLaybyIdFK and numbered by SerialNumber.
 * It keeps the item's code, name, color and size within text limits. It holds the configured,
 * edited and final unit prices with per-unit discount, taxable amount, tax and net. It also holds
 * the quantity and the line's subtotal, discount, taxable subtotal, tax and total.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSaleOrderOnLaybyItems : ViewModelBase
    {
        [MaxLength(36)]
        public string SaleOrderOnLaybyItemIdPK { get; set; }

        [MaxLength(36)]
        public string SaleOrderOnLaybyIdFK { get; set; }

        public int SerialNumber { get; set; }

        [MaxLength(36)]
        public string ItemIdFK { get; set; }

        [MaxLength(50)]
        public string ItemCode { get; set; }

        [MaxLength(300)]
        public string ItemName { get; set; }

        [MaxLength(50)]
        public string ItemColor { get; set; }

        [MaxLength(50)]
        public string ItemSize { get; set; }

        /// <summary>
        /// No price or total is derived here, so each figure is stored exactly as given.
        /// </summary>
        public decimal ConfiguredPricePerUnit { get; set; }

        public decimal EditedPricePerUnit { get; set; }

        public decimal PricePerUnit { get; set; }

        public decimal PriceDiscountAmount { get; set; }

        public decimal PriceTaxableAmount { get; set; }

        public decimal PriceTaxAmount { get; set; }

        public decimal PriceNetPerUnit { get; set; }

        public decimal QuantitySold { get; set; }

        public decimal ItemSubTotal { get; set; }

        public decimal ItemTotalDiscount { get; set; }

        public decimal ItemTaxableSubTotal { get; set; }

        public decimal ItemTotalTax { get; set; }

        public decimal ItemTotal { get; set; }

        public VMSaleOrderOnLaybyItems()
        {
        }
    }
}

/*
 * One line of a returned branch purchase order: links to the order and the original line, the
 * item, per-unit prices, purchased totals, the matching returned totals and a reason. All strings
 * default to null and all numbers to 0. The returned totals are separate fields and are not
 * derived from ReturnedQuantity.
 */
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMBranchPurchaseOrdersReturnedItems : ViewModelBase
    {
        public string PurchaseOrderItemIdPK { get; set; } = null;
        public string PurchaseOrderIdFK { get; set; } = null;
        public string PurchaseOrderItemIdFK { get; set; } = null;
        public string PurchaseOrderIdFKFK { get; set; } = null;
        public int SerialNumber { get; set; } = 0;
        public string ItemIdFK { get; set; } = null;
        public string ItemCode { get; set; } = null;
        public string ItemName { get; set; } = null;
        /// <summary>
        /// Per-unit price fields. ItemSubTotal to ItemTotal below hold the line totals, which the
        /// caller sets rather than this class computing them from PurchasedQuantity.
        /// </summary>
        public decimal PricePerUnit { get; set; } = 0;
        public decimal PriceDiscountAmount { get; set; } = 0;
        public decimal PriceTaxableAmount { get; set; } = 0;
        public decimal PriceTaxAmount { get; set; } = 0;
        public decimal PriceNetPerUnit { get; set; } = 0;
        public decimal PurchasedQuantity { get; set; } = 0;
        public decimal ItemSubTotal { get; set; } = 0;
        public decimal ItemTotalDiscount { get; set; } = 0;
        public decimal ItemTaxableSubTotal { get; set; } = 0;
        public decimal ItemTotalTax { get; set; } = 0;
        public decimal ItemTotal { get; set; } = 0;
        /// <summary>
        /// ReturnedQuantity is not compared with PurchasedQuantity here, so nothing stops it from
        /// exceeding that quantity.
        /// </summary>
        public decimal ReturnedQuantity { get; set; } = 0;
        public decimal ReturnedItemSubTotal { get; set; } = 0;
        public decimal ReturnedItemTotalDiscount { get; set; } = 0;
        public decimal ReturnedItemTaxableSubTotal { get; set; } = 0;
        public decimal ReturnedItemTotalTax { get; set; } = 0;
        public decimal ReturnedItemTotal { get; set; } = 0;
        public string ReturnedReason { get; set; } = null;
        public string Reserved { get; set; } = null;
    }
}

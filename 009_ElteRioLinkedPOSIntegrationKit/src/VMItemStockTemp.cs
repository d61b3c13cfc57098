/*
 * Working copy of item stock figures: ids, code, name, cost breakdown, stock received and
 * available, selling price, creation date and quantity sold, alongside an optional VMItemStock
 * reference. ToString gives a one-line summary of code, name and available stock.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMItemStockTemp : ViewModelBase
    {
        /// <summary>
        /// Nothing here copies values between ItemStock and the flat fields below, so the two can
        /// differ.
        /// </summary>
        public VMItemStock ItemStock { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(36)]
        public string ItemStockIdPK { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(36)]
        public string ItemIdFK { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public decimal CostPerUnit { get; set; }
        public decimal CostDiscountPerUnit { get; set; }
        public decimal CostTaxablePerUnit { get; set; }
        public decimal CostTaxPerUnit { get; set; }
        public decimal CostNetPerUnit { get; set; }
        public decimal StockReceived { get; set; }
        public decimal SellingPricePerUnit { get; set; }
        public decimal StockAvailable { get; set; }
        public DateTime? CreatedDate { get; set; }
        public decimal QuantitySold { get; set; }

        public VMItemStockTemp()
        {
        }

        /// <summary>
        /// A null code or name prints as an empty string. StockAvailable is formatted by
        /// CFormatHelper using CLocale.DigitsAfterDecimalInQuantity.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Item Code : {0}, Item Name : {1}, Stock Available : {2}",
                 ItemCode ?? "",
                 ItemName ?? "",
                 CFormatHelper.FormatNumber(StockAvailable, CLocale.DigitsAfterDecimalInQuantity)
                 );
        }
    }
}

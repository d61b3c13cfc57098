/*
 * Holds a weighing-scale barcode string and separate text fields for its prefix, item code,
 * price-or-quantity part and their check digits, together with the resolved item, its unit price
 * and the resulting price or quantity. The constructor starts every string empty, Item null, all
 * amounts at zero, BarcodeContains at Price and Code at OK. It also gives ItemName localized text,
 * so a record that never gets an item still has a name to show.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CWeighingScaleBarcodeDetails
    {
        public string WeighingScaleBarCode { get; set; }
        public string Prefix { get; set; }
        public string ItemCode { get; set; }
        public string ItemCodeCheckDigit { get; set; }
        public string PriceOrQuantity { get; set; }
        public string PriceOrQuantityCheckDigit { get; set; }
        public VMItem Item { get; set; }
        public string ItemName { get; set; }
        public decimal SellingPricePerUnit { get; set; }
        /// <summary>
        /// Selects whether the PriceOrQuantity text is taken as a price or as a quantity. Both
        /// Price and Quantity exist so either can be filled.
        /// </summary>
        public enWeighingScaleBarcodeContains BarcodeContains { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
        public enReturnCode Code { get; set; }

        public CWeighingScaleBarcodeDetails()
        {
            this.WeighingScaleBarCode = "";
            this.Prefix = "";
            this.ItemCode = "";
            this.ItemCodeCheckDigit = "";
            this.PriceOrQuantity = "";
            this.PriceOrQuantityCheckDigit = "";
            this.Item = null;
            // The name stays like this until an item is resolved. The text comes from CLocale
            // under the ITEM_NOT_FOUND key.
            this.ItemName = CLocale.GetTextByName("ITEM_NOT_FOUND", "Item Not Found");
            this.SellingPricePerUnit = 0M;
            this.BarcodeContains = enWeighingScaleBarcodeContains.Price;
            this.Price = 0.0M;
            this.Quantity = 0.0M;
            // Starts as OK, so a failure shows up only if later code sets another code.
            this.Code = enReturnCode.OK;
        }
    }

}

/*
 * Lets the user scan or type a weighing-scale barcode and shows how it splits under the layout
 * settings the caller puts in the public properties before showing the dialog. Load applies the
 * decimal digits and labels and focuses the input. Each key release then cleans the input, fills
 * the parts list through ShowBarcodeParts, parses it through ProcessWeighingScaleBarcode, and
 * copies the result into read-only fields and a dash-joined label. Close only sets DialogResult to
 * Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Barcoder;


namespace ElteRio.LinkedPOS
{
    public partial class TestBarcodeDialog : ThemedForm
    {

        /// <summary>
        /// These settings go unchanged to ShowBarcodeParts and ProcessWeighingScaleBarcode on every
        /// key release. The two decimal-digit counts are also read once in Load, so changing them
        /// after the dialog is shown does not change how the numeric fields display.
        /// </summary>
        public string BarcodePrefix { get; set; }

        public int ItemCodeLength { get; set; }

        public enWeighingScaleBarcodeContains BarcodeContains { get; set; }

        public int PriceOrQuantityStartPosition { get; set; }

        public int DigitsAfterDecimalInPrice { get; set; }

        public int DigitsAfterDecimalInQuantity { get; set; }

        public bool RemoveLeadingZeros { get; set; }

        public bool RemoveTrailingZeros { get; set; }

        public bool BarcodeHasLastDigitAsCheckDigit { get; set; }

        public TestBarcodeDialog()
        {
            InitializeComponent();
        }

        private void TextBarcodeDialog_Load(object sender, EventArgs e)
        {
            // When the Windows Forms designer hosts the form, the runtime setup below is skipped.
            if (this.DesignMode)
            {
                return;
            }
            // Clears the designer's placeholder digits, so the label stays empty until the first
            // key release.
            lblBarcodeFormatted.Text = "";
            // The digit count comes from the caller's property rather than the designer value, so
            // price and quantity follow the configured barcode layout.
            fldPriceFromBarcode._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldPriceFromBarcode._DecimalPlaces = DigitsAfterDecimalInPrice;

            fldQuantityFromBarcode._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldQuantityFromBarcode._DecimalPlaces = DigitsAfterDecimalInQuantity;

            // The designer text works as the lookup key, and the second argument is the English
            // text passed with it.
            gbBarcodeDetails.Text = CLocale.GetTextByName(this.gbBarcodeDetails.Text, "Barcode Details");
            gbItemDetails.Text = CLocale.GetTextByName(this.gbItemDetails.Text, "Item Details");
            // Only in PriceOrTotal mode are the two numeric labels looked up again. In any other
            // mode they keep the designer key text.
            if (BarcodeContains == enWeighingScaleBarcodeContains.PriceOrTotal)
            {
                fldPriceFromBarcode._LabelText = CLocale.GetTextByName("PRICE_FROM_BARCODE", "Price from Barcode");
                fldQuantityFromBarcode._LabelText = CLocale.GetTextByName("QUANTITY", "Quantity");
            }

            // Focus starts in the input field, so scanner keystrokes land there without a click.
            ActiveControl = fldScanOrEnterBarcode;
        }

        /// <summary>
        /// Runs on every key release, so partial input is parsed again on each keystroke, and every
        /// pass overwrites all output fields.
        /// </summary>
        private void fldScanBarcode__OnKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // A null value counts as empty, and inner spaces are removed too, so " 21 12345 "
                // becomes "2112345".
                var barcodeValue = (fldScanOrEnterBarcode._Value ?? "").Trim().Replace(" ", "");
                lbBarcodeParts.ShowBarcodeParts(barcodeValue, BarcodePrefix, ItemCodeLength, PriceOrQuantityStartPosition, BarcodeHasLastDigitAsCheckDigit);
                var barcodeDetails = barcodeValue.ProcessWeighingScaleBarcode(BarcodePrefix, ItemCodeLength, BarcodeContains, PriceOrQuantityStartPosition,
                                                                              DigitsAfterDecimalInPrice, DigitsAfterDecimalInQuantity, RemoveLeadingZeros, RemoveTrailingZeros, BarcodeHasLastDigitAsCheckDigit);

                fldItemCode._Value = barcodeDetails.ItemCode;
                fldPriceFromBarcode._Value = barcodeDetails.Price;
                fldQuantityFromBarcode._Value = barcodeDetails.Quantity;
                fldItemName._Value = barcodeDetails.ItemName;
                fldSellingPricePerUnit._Value = barcodeDetails.SellingPricePerUnit;

                // With an item-code check digit, the formats put it right after the item code. For
                // example, prefix "21", item "12345", check "6" and price "01250" with no second
                // check digit give "21-12345-6-01250".
                if (!string.IsNullOrWhiteSpace(barcodeDetails.ItemCodeCheckDigit))
                {
                    if (!string.IsNullOrEmpty(barcodeDetails.Prefix) && !string.IsNullOrEmpty(barcodeDetails.ItemCode) && !string.IsNullOrEmpty(barcodeDetails.PriceOrQuantity) && !string.IsNullOrEmpty(barcodeDetails.PriceOrQuantityCheckDigit))
                    {
                        lblBarcodeFormatted.Text = string.Format("{0}-{1}-{2}-{3}-{4}", barcodeDetails.Prefix, barcodeDetails.ItemCode, barcodeDetails.ItemCodeCheckDigit, barcodeDetails.PriceOrQuantity, barcodeDetails.PriceOrQuantityCheckDigit);
                    }
                    else if (!string.IsNullOrEmpty(barcodeDetails.Prefix) && !string.IsNullOrEmpty(barcodeDetails.ItemCode) && !string.IsNullOrEmpty(barcodeDetails.PriceOrQuantity) && string.IsNullOrEmpty(barcodeDetails.PriceOrQuantityCheckDigit))
                    {
                        lblBarcodeFormatted.Text = string.Format("{0}-{1}-{2}-{3}", barcodeDetails.Prefix, barcodeDetails.ItemCode, barcodeDetails.ItemCodeCheckDigit, barcodeDetails.PriceOrQuantity);
                    }
                    else if (!string.IsNullOrEmpty(barcodeDetails.Prefix) && !string.IsNullOrEmpty(barcodeDetails.ItemCode) && string.IsNullOrEmpty(barcodeDetails.PriceOrQuantity) && string.IsNullOrEmpty(barcodeDetails.PriceOrQuantityCheckDigit))
                    {
                        lblBarcodeFormatted.Text = string.Format("{0}-{1}-{2}", barcodeDetails.Prefix, barcodeDetails.ItemCode, barcodeDetails.ItemCodeCheckDigit);
                    }
                    else if (!string.IsNullOrEmpty(barcodeDetails.Prefix) && string.IsNullOrEmpty(barcodeDetails.ItemCode) && string.IsNullOrEmpty(barcodeDetails.PriceOrQuantity) && string.IsNullOrEmpty(barcodeDetails.PriceOrQuantityCheckDigit))
                    {
                        // Reached when only the prefix is set, so the output has an empty middle
                        // part, such as "21--6".
                        lblBarcodeFormatted.Text = string.Format("{0}-{1}-{2}", barcodeDetails.Prefix, barcodeDetails.ItemCode ?? "", barcodeDetails.ItemCodeCheckDigit);
                    }
                    else
                    {
                        // Any other mix of filled parts falls back to prefix, item code and
                        // price-or-quantity, and both check digits are dropped.
                        lblBarcodeFormatted.Text = string.Format("{0}-{1}-{2}", barcodeDetails.Prefix ?? "", barcodeDetails.ItemCode ?? "", barcodeDetails.PriceOrQuantity ?? "");
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(barcodeDetails.Prefix) && !string.IsNullOrEmpty(barcodeDetails.ItemCode) && !string.IsNullOrEmpty(barcodeDetails.PriceOrQuantity) && !string.IsNullOrEmpty(barcodeDetails.PriceOrQuantityCheckDigit))
                    {
                        lblBarcodeFormatted.Text = string.Format("{0}-{1}-{2}-{3}", barcodeDetails.Prefix, barcodeDetails.ItemCode, barcodeDetails.PriceOrQuantity, barcodeDetails.PriceOrQuantityCheckDigit);
                    }
                    else if (!string.IsNullOrEmpty(barcodeDetails.Prefix) && !string.IsNullOrEmpty(barcodeDetails.ItemCode) && !string.IsNullOrEmpty(barcodeDetails.PriceOrQuantity) && string.IsNullOrEmpty(barcodeDetails.PriceOrQuantityCheckDigit))
                    {
                        lblBarcodeFormatted.Text = string.Format("{0}-{1}-{2}", barcodeDetails.Prefix, barcodeDetails.ItemCode, barcodeDetails.PriceOrQuantity);
                    }
                    else if (!string.IsNullOrEmpty(barcodeDetails.Prefix) && !string.IsNullOrEmpty(barcodeDetails.ItemCode) && string.IsNullOrEmpty(barcodeDetails.PriceOrQuantity) && string.IsNullOrEmpty(barcodeDetails.PriceOrQuantityCheckDigit))
                    {
                        // With no price-or-quantity part, only the prefix and item code are
                        // joined, such as "21-12345".
                        lblBarcodeFormatted.Text = string.Format("{0}-{1}", barcodeDetails.Prefix, barcodeDetails.ItemCode);
                    }
                    else
                    {
                        // The same fallback as the check-digit branch: missing parts become empty
                        // strings between the dashes.
                        lblBarcodeFormatted.Text = string.Format("{0}-{1}-{2}", barcodeDetails.Prefix ?? "", barcodeDetails.ItemCode ?? "", barcodeDetails.PriceOrQuantity ?? "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one on incomplete input, is logged and swallowed. Fields
                // already written in this pass keep their new values, and the rest keep the old
                // ones.
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the dialog through its result. Cancel is the only result it gives.
            DialogResult = DialogResult.Cancel;
        }
    }
}

/*
 * Contract for a barcode that reports its encoding as a string.
 */
namespace ElteRio.Barcoder
{
    public interface IBarcode
    {
        string GetEncoding();
    }
}

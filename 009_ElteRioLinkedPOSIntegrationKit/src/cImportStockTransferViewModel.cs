/*
 * Holds one imported stock transfer line as text, plus IsValid and FailReason for its check
 * result.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CImportStockTransferViewModel
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string Quantity { get; set; }
        public bool IsValid { get; set; }
        public string FailReason { get; set; }
    }
}

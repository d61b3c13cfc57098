/*
 * Holds one imported purchase order line as raw text, with IsValid and FailReason recording the
 * row's check result.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CImportPurchaseOrderItemsViewModel
    {
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string ItemPrice { get; set; }
        public string Quantity { get; set; }
        public string Expiry { get; set; }
        public bool IsValid { get; set; }
        public string FailReason { get; set; }
    }
}

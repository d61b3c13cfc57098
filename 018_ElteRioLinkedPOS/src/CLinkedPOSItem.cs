namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// One item of the online item catalogue, as its JSON list returns it: the item's texts, its
    /// default image as Base64, and the catalogue's page count, which every item carries.
    /// </summary>
    public class CLinkedPOSItem
    {
        public string ItemId { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string LocaleTextId { get; set; }
        public string ItemCategoryName { get; set; }
        public string ItemBrandName { get; set; }
        public string ItemManufacturerName { get; set; }
        public string ItemUnitOfMeasureName { get; set; }
        public string DefaultImageName { get; set; }
        public string DefaultImageBase64 { get; set; }
        public int PageCount { get; set; }
    }
}

namespace ElteRio.Barcoder
{
    /// <summary>
    /// The values of one item for one printed label in bulk printing. Each property fills the
    /// label field whose internal name matches it, as text ready to print.
    /// </summary>
    public class LabelData
    {
        public string SequenceNumber { get; set; }
        public string ItemCode { get; set; }
        public string InternalItemCode { get; set; }
        public string InternationalItemCode { get; set; }
        public string ExternalItemCode { get; set; }
        public string ItemName { get; set; }
        public string ItemShortName { get; set; }
        public string ItemDescription { get; set; }
        public string Color { get; set; }
        public string Size { get; set; }
        public string PricePerUnit { get; set; }
        public string PriceDiscount { get; set; }
        public string PriceTaxable { get; set; }
        public string PriceTax { get; set; }
        public string PriceNetPerUnit { get; set; }
        public string UnitOfMeasureName { get; set; }
        public string DepartmentName { get; set; }
        public string SectionName { get; set; }
        public string CategoryName { get; set; }
        public string SubCategoryName { get; set; }
        public string BrandName { get; set; }
        public string ManufacturerName { get; set; }
        public string ForGenderGroup { get; set; }
        public string ForAgeGroup { get; set; }
        public string ForSeason { get; set; }
        public string ItemFormula { get; set; }
        public string ItemIngredients { get; set; }
        public string QualityGroup { get; set; }
        public string ItemRack { get; set; }
        public string SerialNumber1 { get; set; }
        public string SerialNumber2 { get; set; }
        public string SerialNumber3 { get; set; }
        public string ItemTags { get; set; }
        public string Property1 { get; set; }
        public string Property2 { get; set; }
        public string Property3 { get; set; }
        public string Property4 { get; set; }
        public string Property5 { get; set; }
        public string Property6 { get; set; }
        public string ItemDesign { get; set; }
        public string ItemFlavor { get; set; }
        public string ItemPackaging { get; set; }
        public string ItemSmell { get; set; }
        public string ItemTaste { get; set; }
        public string ItemTexture { get; set; }
        public string ItemWeight { get; set; }
        public string ReOrderLevel { get; set; }
    }
}

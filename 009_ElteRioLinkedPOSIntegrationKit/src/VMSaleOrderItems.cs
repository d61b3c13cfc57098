/*
 * Models sale order lines at several levels. VMSaleOrderItem is the flat record: item identity and
 * codes, cost and price breakdowns, quantities, classification names, descriptive attributes,
 * audit data and a derived weighing-scale flag, and its constructor gives each line a fresh GUID
 * id. VMSaleOrderItemSold and VMSaleOrderItemBought each add the full item, empty lists of applied
 * profit-margin, discount and tax rules, a stock record and a print quantity.
 * VMSaleOrderItemSoldReturned adds one more link field. Both ToString overrides prefer the
 * attached item's code and name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMSaleOrderItem : ViewModelBase
    {
        /// <summary>
        /// The setter is public, so a loaded record can overwrite the GUID that the constructor
        /// assigns.
        /// </summary>
        public string SaleOrderItemIdPK { get;  set; }
        public string ExchangeOfSaleOrderItemIdFK { get; set; }
        public int IsExchangedItem { get; set; }
        public string SaleOrderIdFK { get; set; }
        public string ItemIdFK { get; set; }
        public int SequenceNumber { get; set; }
        public string WeighingScaleBarCode { get; set; }
        public string ItemCode { get; set; }
        public string InternalItemCode { get; set; }
        public string InternationalItemCode { get; set; }
        public string ExternalItemCode { get; set; }
        public string ItemShortName { get; set; }
        public string ItemName { get; set; }
        public string ItemAdditionalInfo { get; set; }
        public int SerialNumber { get; set; }
        public decimal AverageCostPerUnit { get; set; }
        public decimal AverageCostDiscountPerUnit { get; set; }
        public decimal AverageCostTaxablePerUnit { get; set; }
        public decimal AverageCostTaxPerUnit { get; set; }
        public decimal AverageNetCostPerUnit { get; set; }
        /// <summary>
        /// These per-unit prices are plain decimals, whereas the quotation line keeps
        /// ConfiguredPricePerUnit and EditedPricePerUnit nullable. Here an unset value reads as 0
        /// rather than null.
        /// </summary>
        public decimal PricePerUnitDefaultOrModified { get; set; }
        public decimal ConfiguredPricePerUnit { get; set; }
        public decimal EditedPricePerUnit { get; set; }
        public decimal PricePerUnit { get; set; }
        public decimal PriceDiscountRate { get; set; }
        public decimal PriceDiscountAmount { get; set; }
        public decimal PriceTaxableAmount { get; set; }
        public decimal PriceTaxRate { get; set; }
        public decimal PriceTaxAmount { get; set; }
        public decimal PriceNetPerUnit { get; set; }
        public decimal QuantitySold { get; set; }
        public decimal QuantityReturned { get; set; }
        public string BaseItemIdFK { get; set; }
        public decimal BaseItemQuantitySold { get; set; }
        public decimal ItemCostTotal { get; set; }
        public decimal ItemSubTotal { get; set; }
        public decimal ItemTotalDiscount { get; set; }
        public decimal ItemTaxableSubTotal { get; set; }
        public decimal ItemTotalTax { get; set; }
        public decimal ItemTotal { get; set; }
        public decimal AverageItemTotalCost { get; set; }
        public decimal AverageItemTotalCostDiscount { get; set; }
        public decimal AverageItemTotalCostTaxable { get; set; }
        public decimal AverageItemTotalCostTax { get; set; }
        public decimal AverageItemTotalNetCost { get; set; }
        public int? ItemSpecialSaleType { get; set; }
        public int? HasCustomizedDiscountRules { get; set; }
        public int? HasCustomizedOrderTaxRules { get; set; }
        public string SupplierLangCultureISOFK { get; set; }
        public string MyLangCultureISOFK { get; set; }
        public string Comments { get; set; }
        public string PreparationInstructions { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// Unlike the other record classes, RowCRC, RowVersion and Ora_Rowscn carry no MaxLength,
        /// Timestamp or ConcurrencyCheck attributes here.
        /// </summary>
        public byte[] RowCRC { get; set; }
        public byte? RowVersion { get; set; }
        public byte[] Ora_Rowscn { get; set; }
        public byte[] DefaultImage { get; set; }
        public string ItemDescription { get; set; }
        public int? DepartmentIdFK { get; set; }
        public string DepartmentName { get; set; }
        public int? SectionIdFK { get; set; }
        public string SectionName { get; set; }
        public int CategoryIdFK { get; set; }
        public string CategoryName { get; set; }
        public int SubCategoryIdFK { get; set; }
        public string SubCategoryName { get; set; }
        public int BrandIdFK { get; set; }
        public string BrandName { get; set; }
        public int ManufacturerIdFK { get; set; }
        public string ManufacturerName { get; set; }
        public int UnitOfMeasureIdFK { get; set; }
        public string UnitOfMeasureName { get; set; }
        public int? IsVariant { get; set; }
        public string SKU { get; set; }
        public string CommonSKU { get; set; }
        public string ItemColor { get; set; }
        public string ItemSize { get; set; }
        public string ItemWeight { get; set; }
        public string ItemFlavor { get; set; }
        public string ItemFormula { get; set; }
        public string ItemIngredients { get; set; }
        public string ItemDesign { get; set; }
        public string ItemTaste { get; set; }
        public string ItemSmell { get; set; }
        public string ItemTexture { get; set; }
        public string ItemPackaging { get; set; }
        public string ItemRack { get; set; }
        public string ForGenderGroup { get; set; }
        public string ForAgeGroup { get; set; }
        public string ForSeason { get; set; }
        public string QualityGroup { get; set; }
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
        public decimal ReOrderLevel { get; set; }
        /// <summary>
        /// Computed, not stored: true when WeighingScaleBarCode has any non-whitespace character.
        /// So null, "" and "   " all give false, and "2101234" gives true.
        /// </summary>
        public bool IsWeighingScaleItem
        {
            get
            {
                return !String.IsNullOrWhiteSpace(this.WeighingScaleBarCode);
            }
        }
        /// <summary>
        /// Every construction, including through the derived classes, assigns a new GUID in its
        /// default 36-character hyphenated form, so each fresh line gets its own id.
        /// </summary>
        public VMSaleOrderItem():base()
        {
            this.SaleOrderItemIdPK = Guid.NewGuid().ToString();
        }
    }
    /// <summary>
    /// Adds the attached item, the applied-rule lists, a stock record and a print quantity to the
    /// flat line.
    /// </summary>
    public class VMSaleOrderItemSold: VMSaleOrderItem
    {
        public VMItem Item { get; set; }
        public List<VMSaleOrderItemProfitMarginSold> AppliedProfitMarginRuleList { get; set; }
        public List<VMDiscountDefinitionSold> AppliedDiscountRuleList { get; set; }
        public List<VMTaxDefinitionSold> AppliedTaxRuleList { get; set; }
        public VMItemStockTemp ItemStockTemp { get; set; }
        public int PrintQuantity { get; set; }

        /// <summary>
        /// Fills the three rule lists with empty lists so callers can add to them directly; Item
        /// and ItemStockTemp stay null, and PrintQuantity stays 0.
        /// </summary>
        public VMSaleOrderItemSold():base()
        {
            this.AppliedProfitMarginRuleList = new List<VMSaleOrderItemProfitMarginSold>();
            this.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
            this.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            
        }

        /// <summary>
        /// Uses the attached Item's code and name when Item is set, and otherwise the line's own
        /// ItemCode and ItemName; nulls print as empty text. Quantity and id always come from the
        /// line itself. For example, no Item, code "A1", a null name, 2 sold and id "x" give
        /// "ItemCode=A1, ItemName=, Quantity=2, ItemId=x".
        /// </summary>
        public override string ToString()
        {
            if (this.Item != null)
            {
                return String.Format("ItemCode={0}, ItemName={1}, Quantity={2}, ItemId={3}", this.Item?.ItemCode ?? "", this.Item?.ItemName ?? "", this.QuantitySold, this.ItemIdFK);
            }
            else
            {
                return String.Format("ItemCode={0}, ItemName={1}, Quantity={2}, ItemId={3}", this.ItemCode ?? "", this.ItemName ?? "", this.QuantitySold, this.ItemIdFK);
            }
        }
    }
    /// <summary>
    /// Inherits everything from the sold line and adds only SaleOrderItemIdFK. Its empty
    /// constructor still runs the base chain, so it too gets a new GUID and empty rule lists.
    /// </summary>
    public class VMSaleOrderItemSoldReturned : VMSaleOrderItemSold
    {
        public string SaleOrderItemIdFK { get; set; }
        public VMSaleOrderItemSoldReturned() : base()
        {

        }
    }

    /// <summary>
    /// Repeats VMSaleOrderItemSold's members, including its Sold rule types, instead of deriving
    /// from it, so code that takes a VMSaleOrderItemSold does not accept this type.
    /// </summary>
    public class VMSaleOrderItemBought : VMSaleOrderItem
    {
        public VMItem Item { get; set; }
        public List<VMSaleOrderItemProfitMarginSold> AppliedProfitMarginRuleList { get; set; }
        public List<VMDiscountDefinitionSold> AppliedDiscountRuleList { get; set; }
        public List<VMTaxDefinitionSold> AppliedTaxRuleList { get; set; }
        public VMItemStockTemp ItemStockTemp { get; set; }
        public int PrintQuantity { get; set; }

        /// <summary>
        /// Same setup as the sold line: three empty rule lists, with Item and ItemStockTemp left
        /// null.
        /// </summary>
        public VMSaleOrderItemBought() : base()
        {
            this.AppliedProfitMarginRuleList = new List<VMSaleOrderItemProfitMarginSold>();
            this.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
            this.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();

        }

        /// <summary>
        /// Same output rules as VMSaleOrderItemSold.ToString: the attached Item's code and name win
        /// when Item is set.
        /// </summary>
        public override string ToString()
        {
            if (this.Item != null)
            {
                return String.Format("ItemCode={0}, ItemName={1}, Quantity={2}, ItemId={3}", this.Item?.ItemCode ?? "", this.Item?.ItemName ?? "", this.QuantitySold, this.ItemIdFK);
            }
            else
            {
                return String.Format("ItemCode={0}, ItemName={1}, Quantity={2}, ItemId={3}", this.ItemCode ?? "", this.ItemName ?? "", this.QuantitySold, this.ItemIdFK);
            }
        }
    }
}

/*
 * A plain data holder for one item record: its codes, names, classification, pricing, stock
 * limits, image, descriptive text and supplier account, with no behaviour beyond setting ItemType
 * in the constructor. Nearly every figure is kept as text, so whoever reads these values decides
 * how to parse and check them.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CImportItemViewModel
    {
        public int SequenceNumber { get; set; }
        public string ItemCode { get; set; }
        public string InternationalItemCode { get; set; }
        public string InternalItemCode { get; set; }
        public string ItemName { get; set; }
        public string ItemShortName { get; set; }
        public string ItemUOM { get; set; }
        /// <summary>
        /// ItemType is an int and the constructor starts it at 0; no other value is assigned here.
        /// </summary>
        public int ItemType { get; set; }

        /// <summary>
        /// Department, section, category and subcategory each come as a code and a name in separate
        /// strings, and nothing here keeps the two in step.
        /// </summary>
        public string ItemDepartmentCode { get; set; }
        public string ItemDepartment { get; set; }

        public string ItemSectionCode { get; set; }
        public string ItemSection { get; set; }

        public string ItemCategoryCode { get; set; }
        public string ItemCategory { get; set; }

        public string ItemSubCategoryCode { get; set; }
        public string ItemSubCategory { get; set; }

        public string ItemBrand { get; set; }
        public string ItemManufactrer { get; set; }

        /// <summary>
        /// Purchase, selling, margin and quantity figures are strings, not decimals; an empty or
        /// malformed value is accepted as is, so any conversion and its failure happen wherever
        /// they are read.
        /// </summary>
        public string ItemPurchasePrice { get; set; }
        public string ItemPurchaseDiscountPercent { get; set; }
        public string ItemPurchaseDiscountAmount { get; set; }
        public string ItemPurchasePriceAfterDiscount { get; set; }
        public string ItemPurchaseTaxPercent { get; set; }
        public string ItemPurchaseTaxAmount { get; set; }
        public string ItemPurchasePriceAfterTax { get; set; }
        public string ItemPurchaseQuantitySize { get; set; }

        public string ItemSellingPrice { get; set; }
        public string Margin { get; set; }
        public string ItemSellingPriceTaxInclusive { get; set; }

        public string MinQty { get; set; }
        public string MaxQty { get; set; }
        public string ReOrderLevel { get; set; }

        public string ExpiryDays { get; set; }

        /// <summary>
        /// DefaultImage holds raw bytes and is null unless assigned.
        /// </summary>
        public byte[] DefaultImage { get; set; }

        public string ItemColor { get; set; }
        public string ItemSize { get; set; }
        public string CommonSKU { get; set; }

        public string Description { get; set; }
        public string SearchTags { get; set; }

        public string Rack { get; set; }

        public string SupplierAccountNumber { get; set; }

        /// <summary>
        /// IsValid starts false and nothing in this class sets it.
        /// </summary>
        public bool IsValid { get; set; }

        public CImportItemViewModel()
        {
            ItemType = 0;
        }

    }

}

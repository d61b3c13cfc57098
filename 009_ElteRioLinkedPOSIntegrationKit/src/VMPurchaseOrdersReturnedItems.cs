/*
 * A flat record for a returned purchase line: its own keys, a second pair of keys to the line and
 * order it refers to, the originally purchased price breakdown and totals, a matching set of
 * returned quantity and totals, a reason, and descriptive item attributes. All members are
 * independent settable properties and the empty constructor leaves strings null and numbers zero.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
    using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

    public class VMPurchaseOrdersReturnedItems : ViewModelBase
    {
        /// <summary>
        /// PurchaseOrderItemIdPK and PurchaseOrderIdFK identify this record and its parent; the
        /// ...FK and ...FKFK pair below hold a separate link, and nothing here compares the two
        /// pairs.
        /// </summary>
        public string PurchaseOrderItemIdPK { get; set; }
        public string PurchaseOrderIdFK { get; set; }

        public string PurchaseOrderItemIdFK { get; set; }
        public string PurchaseOrderIdFKFK { get; set; }

        public int SerialNumber { get; set; }

        //--------Item & Variant--------------------
        public string ItemIdFK { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }

        /// <summary>
        /// The price breakdown is stored as given; nothing derives PriceNetPerUnit or the totals
        /// from other fields.
        /// </summary>
        public decimal PricePerUnit { get; set; }
        public decimal PriceDiscountAmount { get; set; }
        public decimal PriceTaxableAmount { get; set; }
        public decimal PriceTaxAmount { get; set; }
        public decimal PriceNetPerUnit { get; set; }

        /// <summary>
        /// The purchased quantity and totals sit beside the returned ones, so both sides of a
        /// return can travel together.
        /// </summary>
        public decimal PurchasedQuantity { get; set; }
        public decimal ItemSubTotal { get; set; }

        public decimal ItemTotalDiscount { get; set; }
        public decimal ItemTaxableSubTotal { get; set; }
        public decimal ItemTotalTax { get; set; }
        public decimal ItemTotal { get; set; }

        /// <summary>
        /// The returned fields are not derived from or limited by the purchased ones; for example,
        /// a ReturnedQuantity of 5 against a PurchasedQuantity of 3 is accepted here.
        /// </summary>
        public decimal ReturnedQuantity { get; set; }
        public decimal ReturnedItemSubTotal { get; set; }

        public decimal ReturnedItemTotalDiscount { get; set; }
        public decimal ReturnedItemTaxableSubTotal { get; set; }
        public decimal ReturnedItemTotalTax { get; set; }
        public decimal ReturnedItemTotal { get; set; }

        /// <summary>
        /// ReturnedReason is free text and null unless set.
        /// </summary>
        public string ReturnedReason { get; set; }
        public string Reserved { get; set; }
        //-------------------------------------------
        public string ItemDescription { get; set; }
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
        /// <summary>
        /// IsVariant is a nullable int, so null is distinct from 0.
        /// </summary>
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

        public string Property1 { get; set; }
        public string Property2 { get; set; }
        public string Property3 { get; set; }
        public string Property4 { get; set; }
        public string Property5 { get; set; }
        public string Property6 { get; set; }
        //------------------------------------------
        public VMPurchaseOrdersReturnedItems()
        {
        }

    }

}

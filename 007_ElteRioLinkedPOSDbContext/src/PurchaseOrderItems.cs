/*
 * Models one line of a purchase order as a row of the PurchaseOrderItems table. Each property's
 * attributes give the column's key role, database type, size and nullability for the
 * DAOBase-derived data layer. Most members of the ExtendedData region are marked IgnoreCRUD and
 * IsColumn = false. They carry item details such as category, brand, unit and variant attributes
 * next to the row without being columns of this table. Two members inside that region are still
 * ordinary columns.
 */
using System;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("PurchaseOrderItems")]
    public partial class PurchaseOrderItems : DAOBase
    {
        /// <summary>
        /// The key is a GUID kept as a string. 36 characters fits its hyphenated text form: 32 hex
        /// digits plus 4 hyphens.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string PurchaseOrderItemIdPK { get; set; }

        /// <summary>
        /// Links the line to its purchase order. It is the one reference here declared not
        /// nullable; ItemIdFK and BaseItemIdFK may be null.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string PurchaseOrderIdFK { get; set; }

        /// <summary>
        /// SerialNumber is marked nullable but is a plain int, so it reads 0 until set, and an
        /// unset position looks the same as a real 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int SerialNumber { get; set; }

        /// <summary>
        /// The item reference may be null. ItemCode and ItemName are separate columns on this row,
        /// so they stay readable without it.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// Each string column repeats its size in both MaxLength and DbSize. Change the two
        /// together when resizing a column, or they will disagree.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ItemCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string ItemName { get; set; }

        /// <summary>
        /// EditedPricePerUnit is a column of its own beside PricePerUnit, and nothing in this class
        /// ties one to the other.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal EditedPricePerUnit { get; set; }

        /// <summary>
        /// Every amount from here down is a non-nullable decimal, so a new instance holds 0 for it
        /// even though the column is marked nullable.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal PricePerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceDiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceTaxableAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceTaxAmount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PriceNetPerUnit { get; set; }

        [DataMember(IsNullable = true)]
        public decimal PurchasedQuantity { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTotalDiscount { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTaxableSubTotal { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTotalTax { get; set; }

        [DataMember(IsNullable = true)]
        public decimal ItemTotal { get; set; }

        /// <summary>
        /// ExpiryDate is a nullable DateTime, so unlike the amounts it can hold no value at all.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? ExpiryDate { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string Reserved { get; set; }

        #region "ExtendedData"

        /// <summary>
        /// Members in this region down to BaseItemName2 carry IgnoreCRUD and IsColumn = false,
        /// apart from BaseItemIdFK and BaseItemQuantity. Those marked members hold data next to the
        /// row but are not columns of this table.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int PriceInclusiveTaxes { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemDescription { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int CategoryIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CategoryName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int SubCategoryIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SubCategoryName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int BrandIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BrandName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int ManufacturerIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ManufacturerName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int UnitOfMeasureIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string UnitOfMeasureName { get; set; }

        /// <summary>
        /// IsVariant is an int? while every other int in this region is a plain int, so only it can
        /// tell an unknown value apart from 0.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public int? IsVariant { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SKU { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CommonSKU { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemColor { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemSize { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemWeight { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemFlavor { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemFormula { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemIngredients { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemDesign { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemTaste { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemSmell { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemTexture { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemPackaging { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ItemRack { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ForGenderGroup { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ForAgeGroup { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ForSeason { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string QualityGroup { get; set; }

        /// <summary>
        /// Unlike the int SerialNumber column, SerialNumber1 to SerialNumber3 are strings and are
        /// not columns of this table.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SerialNumber1 { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SerialNumber2 { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string SerialNumber3 { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property1 { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property2 { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property3 { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property4 { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property5 { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string Property6 { get; set; }

        /// <summary>
        /// BaseItemIdFK and BaseItemQuantity sit inside the ExtendedData region but lack the
        /// IgnoreCRUD and IsColumn = false marks, so they map to columns like the members above the
        /// region.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string BaseItemIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public decimal BaseItemQuantity { get; set; }

        /// <summary>
        /// BaseItemName and BaseItemName2 are not columns; they travel with the row next to the
        /// stored base item reference.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BaseItemName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BaseItemName2 { get; set; }

        #endregion
    }
}

/*
 * Maps one row of the RestuOrderItems table onto a DAOBase-derived entity whose properties are all
 * plain auto-properties with no logic of their own. Attributes on each property declare the
 * column's database type, size, nullability and key role for ElteRio.DbClient, and MaxLength
 * repeats the same size for string and binary members. Rows refer to other records through
 * 36-character GUID strings such as RestuOrderIdFK and ItemIdFK, and through Int32? ids such as
 * DepartmentIdFK. Members marked IsColumn = false and IgnoreCRUD sit on the object beside those
 * ids but are declared as not belonging to the table.
 */
using System;
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract()]
	[Table("RestuOrderItems")]
	public partial class RestuOrderItems : DAOBase
	{
		/// <summary>
		/// Primary key, held as a GUID string rather than a Guid. 36 is the length of the
		/// hyphenated form, 32 hex digits plus 4 hyphens, so a braced form, at 38 characters, would
		/// exceed it.
		/// </summary>
		[Key()]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public String RestuOrderItemIdPK { get; set; }

		/// <summary>
		/// Nullable GUID string, so at the database level an item row can exist without an order
		/// id. The same 36-character limit as the key applies.
		/// </summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public String RestuOrderIdFK { get; set; }

		/// <summary>
		/// Up to 50 characters. MaxLength and DbSize carry the same number here and on every other
		/// string that has a DbSize, so a change to one should be matched in the other.
		/// </summary>
		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String WeighingScaleBarCode { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public String ItemIdFK { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemCode { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String InternationalItemCode { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String InternalItemCode { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ExternalItemCode { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemTextId { get; set; }

		/// <summary>
		/// ItemName and ItemName2 share a 300-character limit, and ItemShortName and ItemShortName2
		/// share a 50-character one. Text longer than these sizes does not fit the declared
		/// columns.
		/// </summary>
		[MaxLength(300)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 300, IsNullable = true)]
		public String ItemName { get; set; }

		[MaxLength(300)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 300, IsNullable = true)]
		public String ItemName2 { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemShortName { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemShortName2 { get; set; }

		[MaxLength(500)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 500, IsNullable = true)]
		public String ItemAdditionalInfo { get; set; }

		[MaxLength(1000)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 1000, IsNullable = true)]
		public String ItemDescription { get; set; }

		/// <summary>
		/// Unlike the sized strings, this member and the other numeric and date members declare no
		/// DbType, only their nullability.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Int32? ItemType { get; set; }
		
		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String SKU { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String CommonSKU { get; set; }

		/// <summary>
		/// Department, section, category, sub-category, brand, manufacturer and unit-of-measure ids
		/// are Int32?, while order, item and base-item ids are 36-character GUID strings. The two
		/// key families cannot be compared or swapped directly.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Int32? DepartmentIdFK { get; set; }

		/// <summary>
		/// This member is marked IsColumn = false and IgnoreCRUD, and so is every code and name
		/// member paired with the Int32? ids below. Only the id is declared as the stored column
		/// for the department, not this string.
		/// </summary>
		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String DepartmentCode { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String DepartmentName { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? SectionIdFK { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String SectionCode { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String SectionName { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? CategoryIdFK { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String CategoryCode { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String CategoryName { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? SubCategoryIdFK { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String SubCategoryCode { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String SubCategoryName { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? BrandIdFK { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String BrandName { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? ManufacturerIdFK { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String ManufacturerName { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? UnitOfMeasureIdFK { get; set; }

		[IgnoreCRUD()]
		[DataMember(IsColumn = false)]
		public String UnitOfMeasureName { get; set; }

		/// <summary>
		/// Typed Int32, not Decimal like the price members after it, so it holds whole numbers
		/// only.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Int32 PriceInclusiveTaxes { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal PurchasePricePerUnit { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal PurchasePriceDiscountPercent { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal PurchasePriceTaxPercent { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal SellingPricePerUnit { get; set; }

		[DataMember(IsNullable = true)]
		public Int32 SeatNumber { get; set; }

		[DataMember(IsNullable = true)]
		public Int32 SerialNumber { get; set; }

		[DataMember(IsNullable = true)]
		public Int32 IsServed { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal AverageCostPerUnit { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal AverageCostDiscountPerUnit { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal AverageCostTaxablePerUnit { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal AverageCostTaxPerUnit { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal AverageNetCostPerUnit { get; set; }

		/// <summary>
		/// PricePerUnitDefaultOrModified, ConfiguredPricePerUnit, EditedPricePerUnit and
		/// PricePerUnit are separate stored values. Nothing in this class derives one from another,
		/// so any relation between them has to be kept by the code that sets them.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Decimal PricePerUnitDefaultOrModified { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal ConfiguredPricePerUnit { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal EditedPricePerUnit { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal PricePerUnit { get; set; }

		/// <summary>
		/// The per-unit discount, taxable, tax and net amounts are stored as given, not computed
		/// from the price above.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Decimal PriceDiscountAmount { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal PriceTaxableAmount { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal PriceTaxAmount { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal PriceNetPerUnit { get; set; }

		/// <summary>
		/// Decimal rather than an integer, so fractional quantities such as 0.75 of a unit can be
		/// stored. BaseItemQuantitySold below has the same type.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Decimal QuantitySold { get; set; }

		/// <summary>
		/// A second nullable GUID item id alongside ItemIdFK, with its own quantity in
		/// BaseItemQuantitySold.
		/// </summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public String BaseItemIdFK { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal BaseItemQuantitySold { get; set; }

		/// <summary>
		/// Line totals are stored independently of the per-unit figures. With no logic here, a
		/// total such as ItemSubTotal is not recomputed when PricePerUnit or QuantitySold changes.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Decimal ItemSubTotal { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal ItemTotalDiscount { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal ItemTaxableSubTotal { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal ItemTotalTax { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal ItemTotal { get; set; }

		/// <summary>
		/// The average-cost totals mirror the per-unit AverageCost members above, one stored column
		/// each, with no link enforced between them.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Decimal AverageItemTotalCost { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal AverageItemTotalCostDiscount { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal AverageItemTotalCostTaxable { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal AverageItemTotalCostTax { get; set; }

		[DataMember(IsNullable = true)]
		public Decimal AverageItemTotalNetCost { get; set; }

		/// <summary>
		/// Held as Int32? rather than bool, so a row can carry null as well as any integer value.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Int32? HasCustomizedDiscountRules { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? HasCustomizedOrderTaxRules { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? ItemSpecialSaleType { get; set; }

		/// <summary>
		/// Eight characters is the declared size for both culture fields, this one and
		/// MyLangCultureISOFK, so a longer culture name would not fit.
		/// </summary>
		[MaxLength(8)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 8, IsNullable = true)]
		public String SupplierLangCultureISOFK
		{
			get;
			set;
		}

		[MaxLength(8)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 8, IsNullable = true)]
		public String MyLangCultureISOFK
		{
			get;
			set;
		}

		/// <summary>
		/// Comments and PreparationInstructions each allow 1000 characters, the largest string size
		/// in the class, shared with ItemDescription.
		/// </summary>
		[MaxLength(1000)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 1000, IsNullable = true)]
		public String Comments { get; set; }

		[MaxLength(1000)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 1000, IsNullable = true)]
		public String PreparationInstructions { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? IsVariant { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemColor { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemSize { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemWeight { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemFlavor { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String ItemFormula { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)]
		public String ItemIngredients { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String ItemDesign { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemTaste { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ItemSmell { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String ItemTexture { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String ItemPackaging { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String ItemRack { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ForAgeGroup { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ForGenderGroup { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String ForSeason { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String QualityGroup { get; set; }

		/// <summary>
		/// Three serial-number strings of up to 100 characters each, distinct from the Int32
		/// SerialNumber member declared earlier.
		/// </summary>
		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String SerialNumber1 { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String SerialNumber2 { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String SerialNumber3 { get; set; }

		/// <summary>
		/// Property1 through Property6 are six generic property strings of 50 characters each.
		/// </summary>
		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String Property1 { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String Property2 { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String Property3 { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String Property4 { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String Property5 { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)]
		public String Property6 { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? SkipTaxRules { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? SkipDiscountRules { get; set; }

		[MaxLength(100)]
		[DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)]
		public String ItemTags { get; set; }

		/// <summary>
		/// Forms an audit pair with ModifiedDate and ModifiedBy. The user members are Int32? ids,
		/// unlike the GUID strings used for order and item keys.
		/// </summary>
		[DataMember(IsNullable = true)]
		public DateTime? CreatedDate { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? CreatedBy { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? ModifiedDate { get; set; }

		[DataMember(IsNullable = true)]
		public Int32? ModifiedBy { get; set; }

		/// <summary>
		/// Binary column of up to 128 bytes.
		/// </summary>
		[MaxLength(128)]
		[DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
		public Byte[] RowCRC { get; set; }

		/// <summary>
		/// Byte? limits the value to 0 through 255, or null.
		/// </summary>
		[DataMember(IsNullable = true)]
		public Byte? RowVersion { get; set; }

        /// <summary>
        /// Carries Timestamp and ConcurrencyCheck, which single it out as the member used for
        /// optimistic concurrency. As a byte array, it is null on a new instance.
        /// </summary>
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.BigInt, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// The parameterless constructor sets nothing. A new instance therefore has null in every
        /// string, array and nullable member, including the primary key until it is assigned, and
        /// zero in every Int32 and Decimal member.
        /// </summary>
        public RestuOrderItems()
		{
		}
    }
}

/*
 * Maps one order onto a table row: every stored property carries attributes that give the data
 * layer its column type, size and nullability, and each text column's DbSize is matched by a
 * MaxLength of the same value. Rows come from the empty constructor, filled afterwards, or from
 * the converting constructor, which copies a source order's buyer, recipient, order totals,
 * delivery, payment, timing, assignment, completion and status values one by one. During that
 * copy, missing creation and modification times get defaults and the read flag is reset. Reference
 * number, item totals, grand totals and the free-form property columns keep their type defaults
 * for other code to set.
 */
using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Persisted row for the Orders table, built either empty for the data layer to fill or copied
    /// from a ElteRio.LinkedPOS.Orders object through the second constructor.
    /// </summary>
    [DataContract]
    [Table("Orders")]
    public class Orders : DAOBase
    {
        /// <summary>
        /// The key is a GUID kept as text; 36 is the length of its hyphenated form, 32 hex digits
        /// plus 4 hyphens, which is why every DataMemberGuid column here uses the same limit.
        /// </summary>
        [Key]
        [DataMemberGuid(IsPrimaryKey = true)]
        [MaxLength(36)]
        public string OrderGlobalUniqueId { get; set; }
        [MaxLength(50)]
        public string OrderNumber { get; set; }
        /// <summary>
        /// The converting constructor does not copy this, so a converted order has a null reference
        /// number until it is set elsewhere.
        /// </summary>
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// The column is marked nullable, but an int property cannot hold null, so the object
        /// always carries a number, zero when unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OrderType { get; set; }
        /// <summary>
        /// Marked IgnoreCRUD and IsColumn = false, so it is not one of this table's stored columns;
        /// the converting constructor leaves it null.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrderTypeName { get; set; }

        /// <summary>
        /// The OrderBy fields, through OrderByZipOrPostalCode, describe the party placing the order
        /// and are copied unchanged by the converting constructor, nulls included.
        /// </summary>
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string OrderByLicenseId { get; set; }
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string OrderByAccountId { get; set; }
        /// <summary>
        /// Language and country codes use the NSTRING type with size 10, while the names and
        /// addresses around them use STRING.
        /// </summary>
        [DataMember(IsNullable = true, DbType = enDbDataType.NSTRING, DbSize = 10)]
        [MaxLength(10)]
        public string OrderByLanguageISO { get; set; }
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string OrderByUserId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrderByUserName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrderByBusinessName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrderByPhoneNum { get; set; }
        /// <summary>
        /// The buyer email allows 255 characters, while the matching OrderForEmail column allows
        /// only 100.
        /// </summary>
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrderByEmail { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrderByFax { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrderByPostalAddress { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 100)]
        [MaxLength(100)]
        public string OrderByCityName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 100)]
        [MaxLength(100)]
        public string OrderByStateOrProvince { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.NSTRING, DbSize = 10)]
        [MaxLength(10)]
        public string OrderByCountryISO { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrderByCountryName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrderByZipOrPostalCode { get; set; }
        /// <summary>
        /// The OrderFor block repeats the OrderBy layout for the party the order is for, with the
        /// same sizes except for the email column.
        /// </summary>
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string OrderForLicenseId { get; set; }
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string OrderForAccountId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.NSTRING, DbSize = 10)]
        [MaxLength(10)]
        public string OrderForLanguageISO { get; set; }
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string OrderForUserId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrderForUserName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrderForBusinessName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrderForPhoneNum { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 100)]
        [MaxLength(100)]
        public string OrderForEmail { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrderForFax { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrderForPostalAddress { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 100)]
        [MaxLength(100)]
        public string OrderForCityName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 100)]
        [MaxLength(100)]
        public string OrderForStateOrProvince { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.NSTRING, DbSize = 10)]
        [MaxLength(10)]
        public string OrderForCountryISO { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string OrderForCountryName { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrderForZipOrPostalCode { get; set; }
        /// <summary>
        /// None of the five Items totals is set by the converting constructor, so a converted order
        /// starts with all of them at zero.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal ItemsSubTotal { get; set; } //SUM([UnitPrice] * [OrderQuantity])
        [DataMember(IsNullable = true)]
        public decimal ItemsDiscountAmount { get; set; } //SUM([DiscountAmount])
        [DataMember(IsNullable = true)]
        public decimal ItemsTaxableSubTotal { get; set; } //SUM(IF([IsTaxable]=1: ([UnitPrice] * [OrderQuantity] - [DiscountAmount]), 0)
        [DataMember(IsNullable = true)]
        public decimal ItemsTaxAmount { get; set; } //SUM([TaxAmount])
        [DataMember(IsNullable = true)]
        public decimal ItemsTotal { get; set; } //SUM([UnitPrice] * [OrderQuantity] - [DiscountAmount] + [TaxAmount])

        /// <summary>
        /// The converting constructor copies subtotal, discount, tax, expenses and total from this
        /// group; OrderCustomerDiscountAmount and OrderTaxableSubTotal are not copied and stay
        /// zero.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal OrderSubTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal OrderCustomerDiscountAmount { get; set; }
        [DataMember(IsNullable = true)]
        public decimal OrderDiscountAmount { get; set; }
        [DataMember(IsNullable = true)]
        public decimal OrderTaxableSubTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal OrderTaxAmount { get; set; }
        [DataMember(IsNullable = true)]
        public decimal OrderExpensesAmount { get; set; }
        [DataMember(IsNullable = true)]
        public decimal OrderTotal { get; set; }

        /// <summary>
        /// The six Grand totals are not copied either, so a converted order starts with every one
        /// of them at zero.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal GrandSubTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal GrandDiscountAmount { get; set; }
        [DataMember(IsNullable = true)]
        public decimal GrandTaxableSubTotal { get; set; }
        [DataMember(IsNullable = true)]
        public decimal GrandTaxAmount { get; set; }
        [DataMember(IsNullable = true)]
        public decimal GrandExpensesAmount { get; set; }
        [DataMember(IsNullable = true)]
        public decimal GrandTotal { get; set; }

        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string DeliveredByUser { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string DeliveryOrderNumber { get; set; }
        /// <summary>
        /// Delivery time is kept both as a nullable decimal and as a nullable DateTime; both are
        /// copied as they are, so a source without a delivery keeps both null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? DeliveryOrderCTime { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? DeliveryOrderDateTime { get; set; }

        /// <summary>
        /// Stored as an int code and copied unchanged; nothing here checks that it is one of the
        /// listed kinds.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int PaymentType { get; set; }      //Cash, GiftCard, CreditCard, Credit, PrePaid, Other
        [DataMember(IsNullable = true)]
        public decimal PaidAmount { get; set; }

        /// <summary>
        /// Unlike the other time pairs, the created and modified decimals and the created DateTime
        /// cannot be null, so the converting constructor has to supply a value when the source has
        /// none.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal OrderCreatedOnCTime { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime OrderCreatedOnDateTime { get; set; }
        [DataMember(IsNullable = true)]
        public decimal OrderModifiedOnCTime { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? OrderModifiedOnDateTime { get; set; }

        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string OrderRouteGlobalUniqueId { get; set; }    //OrderRoutes.OrderRouteGlobalUniqueId
        /// <summary>
        /// The assignment and completion groups pair GUID ids and names with a nullable decimal and
        /// DateTime time, and the constructor copies every one of them unchanged.
        /// </summary>
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string AssignedToLicenseId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string AssignedToBusinessName { get; set; }
        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string AssignedToUserId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string AssignedToUserName { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? AssignedOnCTime { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? AssignedOnDateTime { get; set; }

        [DataMemberGuid(IsNullable = true)]
        [MaxLength(36)]
        public string CompletedByUserId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string CompletedByUserName { get; set; }
        [DataMember(IsNullable = true)]
        public decimal? CompletedOnCTime { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? CompletedOnDateTime { get; set; }

        [DataMember(IsNullable = true)]
        public int? OrderDecisionId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrderDecision { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = true)]
        public string OrderDecisionName { get; set; }
        /// <summary>
        /// Status, like the decision above, is stored twice, as a nullable id and as text of up to
        /// 50 characters; the constructor copies both, so they match only if the source values
        /// match.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? OrderStatusId { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 50)]
        [MaxLength(50)]
        public string OrderStatus { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = true)]
        public string OrderStatusName { get; set; }

        /// <summary>
        /// A nullable int used as a flag; the converting constructor sets it to 0 without reading
        /// the source.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? MarkAsRead { get; set; }
        /// <summary>
        /// The office key is a plain int, so an empty row carries 0 until the data layer sets it.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrderByOfficeName { get; set; }
        /// <summary>
        /// The three PropertyString columns and PropertiesExtended are not copied by the converting
        /// constructor, so they stay null on a converted order.
        /// </summary>
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string PropertyString1 { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string PropertyString2 { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string PropertyString3 { get; set; }
        /// <summary>
        /// CLOB columns take no DbSize, which is why this one has no MaxLength either.
        /// </summary>
        [DataMember(IsNullable = true, DbType = enDbDataType.CLOB)]
        public string PropertiesExtended { get; set; }
        [DataMember(IsNullable = true, DbType = enDbDataType.STRING, DbSize = 255)]
        [MaxLength(255)]
        public string Reserved { get; set; }

        /// <summary>
        /// Every property starts at its type default: null for strings and nullable values, zero
        /// for ints and decimals, and DateTime.MinValue for OrderCreatedOnDateTime.
        /// </summary>
        public Orders() { }
        /// <summary>
        /// Reads _Order without a null check, so passing null throws a NullReferenceException at
        /// the first assignment.
        /// </summary>
        public Orders(ElteRio.LinkedPOS.Orders _Order)
        {
            this.OrderGlobalUniqueId = _Order.OrderGlobalUniqueId;
            this.OrderNumber = _Order.OrderNumber;
            this.OrderType = _Order.OrderType;

            this.OrderByLicenseId = _Order.OrderByLicenseId;
            this.OrderByAccountId = _Order.OrderByAccountId;
            this.OrderByLanguageISO = _Order.OrderByLanguageISO;
            this.OrderByUserId = _Order.OrderByUserId;
            this.OrderByUserName = _Order.OrderByUserName;
            this.OrderByBusinessName = _Order.OrderByBusinessName;
            this.OrderByPhoneNum = _Order.OrderByPhoneNum;
            this.OrderByEmail = _Order.OrderByEmail;
            this.OrderByFax = _Order.OrderByFax;
            this.OrderByPostalAddress = _Order.OrderByPostalAddress;
            this.OrderByCityName = _Order.OrderByCityName;
            this.OrderByStateOrProvince = _Order.OrderByStateOrProvince;
            this.OrderByCountryISO = _Order.OrderByCountryISO;
            this.OrderByCountryName = _Order.OrderByCountryName;
            this.OrderByZipOrPostalCode = _Order.OrderByZipOrPostalCode;

            this.OrderForLicenseId = _Order.OrderForLicenseId;
            this.OrderForAccountId = _Order.OrderForAccountId;
            this.OrderForLanguageISO = _Order.OrderForLanguageISO;
            this.OrderForUserId = _Order.OrderForUserId;
            this.OrderForUserName = _Order.OrderForUserName;
            this.OrderForBusinessName = _Order.OrderForBusinessName;
            this.OrderForPhoneNum = _Order.OrderForPhoneNum;
            this.OrderForEmail = _Order.OrderForEmail;
            this.OrderForFax = _Order.OrderForFax;
            this.OrderForPostalAddress = _Order.OrderForPostalAddress;
            this.OrderForCityName = _Order.OrderForCityName;
            this.OrderForStateOrProvince = _Order.OrderForStateOrProvince;
            this.OrderForCountryISO = _Order.OrderForCountryISO;
            this.OrderForCountryName = _Order.OrderForCountryName;
            this.OrderForZipOrPostalCode = _Order.OrderForZipOrPostalCode;

            this.OrderSubTotal = _Order.OrderSubTotal;
            this.OrderDiscountAmount = _Order.OrderDiscountAmount;
            this.OrderTaxAmount = _Order.OrderTaxAmount;
            this.OrderExpensesAmount = _Order.OrderExpensesAmount;
            this.OrderTotal = _Order.OrderTotal;

            this.DeliveredByUser = _Order.DeliveredByUser;
            this.DeliveryOrderNumber = _Order.DeliveryOrderNumber;
            this.DeliveryOrderCTime = _Order.DeliveryOrderCTime;
            this.DeliveryOrderDateTime = _Order.DeliveryOrderDateTime;
            this.PaymentType = _Order.PaymentType;
            this.PaidAmount = _Order.PaidAmount;

            // A missing creation time becomes 0, not the current time; a source with
            // OrderCreatedOnCTime null stores 0.
            this.OrderCreatedOnCTime = _Order.OrderCreatedOnCTime.HasValue ? _Order.OrderCreatedOnCTime.Value : 0;
            // This DateTime property cannot be null, so a missing source value falls back to the
            // current UTC time at the moment of conversion.
            this.OrderCreatedOnDateTime = _Order.OrderCreatedOnDateTime.HasValue ? _Order.OrderCreatedOnDateTime.Value : DateTime.UtcNow;
            // Unlike the creation time, a missing modification time falls back to
            // DateTime.UtcNow.Ticks, the current count of 100-nanosecond ticks; a source missing
            // both times ends up with a created value of 0 and a large non-zero modified value.
            this.OrderModifiedOnCTime = _Order.OrderModifiedOnCTime.HasValue ? _Order.OrderModifiedOnCTime.Value : DateTime.UtcNow.Ticks;
            // Copied unchanged, so it stays null when the source has none, even when its decimal
            // partner above was just given a default.
            this.OrderModifiedOnDateTime = _Order.OrderModifiedOnDateTime;

            this.OrderRouteGlobalUniqueId = _Order.OrderRouteGlobalUniqueId;
            this.AssignedToLicenseId = _Order.AssignedToLicenseId;
            this.AssignedToBusinessName = _Order.AssignedToBusinessName;
            this.AssignedToUserId = _Order.AssignedToUserId;
            this.AssignedToUserName = _Order.AssignedToUserName;
            this.AssignedOnCTime = _Order.AssignedOnCTime;
            this.AssignedOnDateTime = _Order.AssignedOnDateTime;

            this.CompletedByUserId = _Order.CompletedByUserId;
            this.CompletedByUserName = _Order.CompletedByUserName;
            this.CompletedOnCTime = _Order.CompletedOnCTime;
            this.CompletedOnDateTime = _Order.CompletedOnDateTime;

            this.OrderDecisionId = _Order.OrderDecisionId;
            this.OrderDecision = _Order.OrderDecision;
            this.OrderStatusId = _Order.OrderStatusId;
            this.OrderStatus = _Order.OrderStatus;

            // Always 0 on conversion, whatever the source order holds.
            this.MarkAsRead = 0;
            this.Reserved = _Order.Reserved;
            this.OfficeIdFK = _Order.OfficeIdFK;
        }
    }
}

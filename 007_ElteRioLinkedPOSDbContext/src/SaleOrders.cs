/*
 * Maps one row of the SaleOrders table. It holds a GUID-string key, customer and address fields
 * copied onto the order, and office, desk, source, type, payment, status and stage ids, each
 * stored beside a name column. It also holds a run of decimal totals, audit fields and row-check
 * fields. Unlike GiftVouchersSold, the name fields here are stored columns rather than non-column
 * members. The class is partial, and every member here except TotalRecords carries DataMember or
 * DataMemberGuid without IsColumn = false; TotalRecords is marked IgnoreCRUD and IsColumn = false.
 */
using System;
using System.Data;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using Newtonsoft.Json;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.Common;
using System.Data.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table("SaleOrders")]
    public partial class SaleOrders : DAOBase
    {
        /// <summary>
        /// A 36-character limit fits a GUID in hyphenated text form: 8+4+4+4+12 = 32 hex digits
        /// plus 4 hyphens. The key is a string, so a new object holds null here rather than an
        /// empty Guid.
        /// </summary>
        [MaxLength(36)][DataMemberGuid(IsPrimaryKey = true)][Key] public string SaleOrderIdPK { get; set; }
        [DataMember(IsNullable = true)][MaxLength(36)] public string ExchangeOfSaleOrderIdFK { get; set; }
        /// <summary>
        /// HasExchangedItems is an int rather than a bool, as are HasCustomizedDiscountRules and
        /// HasCustomizedOrderTaxRules. Those two are int?, so they can also be null in memory.
        /// </summary>
        [DataMember(IsNullable = true)] public int HasExchangedItems { get; set; }
        [DataMember(IsNullable = true)] public int OrderNumber { get; set; }
        /// <summary>
        /// This uses the same 39-character size as GiftVouchersSold.InvoiceNumber, so a value
        /// copied between the two fits in both.
        /// </summary>
        [MaxLength(39)][DataMember(DbType = enDbDataType.Varchar, DbSize = 39, IsNullable = true)] public string InvoiceNumber { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string ExternalInvoiceNumber { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string ReferenceNumber { get; set; }
        /// <summary>
        /// AccountCode, AccountNumber and AccountName sit beside AccountIdFK as stored columns.
        /// They hold whatever was written with the order, and nothing in this class looks them up
        /// from AccountIdFK.
        /// </summary>
        [MaxLength(36)][DataMemberGuid(IsNullable = true)] public string AccountIdFK { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string AccountCode { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string AccountNumber { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string AccountName { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string Phone { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string Mobile { get; set; }
        [MaxLength(150)][DataMember(DbType = enDbDataType.Varchar, DbSize = 150, IsNullable = true)] public string Email { get; set; }
        [MaxLength(500)][DataMember(DbType = enDbDataType.Varchar, DbSize = 500, IsNullable = true)] public string PostalAddress { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string City { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string District { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string StateOrProvince { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string ZipCode { get; set; }
        /// <summary>
        /// Holds two characters at most, the length of an ISO 3166-1 alpha-2 code; CountryName is
        /// stored separately.
        /// </summary>
        [MaxLength(2)][DataMember(DbType = enDbDataType.Varchar, DbSize = 2, IsNullable = true)] public string CountryISOFK { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string CountryName { get; set; }
        /// <summary>
        /// OfficeIdFK is int? while SalesDeskIdFK is a plain int, so a new SaleOrders has a null
        /// office but desk 0. GiftVouchersSold instead presets both to 1 in its constructor.
        /// </summary>
        [DataMember(IsNullable = true)] public int? OfficeIdFK { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string OfficeCode { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string OfficeName { get; set; }
        [DataMember(IsNullable = true)] public int SalesDeskIdFK { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string SalesDeskName { get; set; }
        [DataMember(IsNullable = true)] public int SaleOrderSourceTypeIdFK { get; set; }
        [MaxLength(100)][DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)] public string SaleOrderSourceTypeName { get; set; }
        /// <summary>
        /// The amounts from QuantitySold to CostOfGoodsSold, and from PaidSettled to
        /// ChangeReturnedAsCash, are non-nullable decimals, so each reads 0 in a new object.
        /// GrandTaxableSubTotal and RewardedLoyaltyPoints are decimal?, so code reading them must
        /// allow for null.
        /// </summary>
        [DataMember(IsNullable = true)] public decimal QuantitySold { get; set; }
        [DataMember(IsNullable = true)] public decimal QuantityExchanged { get; set; }
        [DataMember(IsNullable = true)] public decimal ItemsSubTotal { get; set; }
        [DataMember(IsNullable = true)] public decimal ItemsDiscountAmount { get; set; }
        [DataMember(IsNullable = true)] public decimal ItemsTaxableSubTotal { get; set; }
        [DataMember(IsNullable = true)] public decimal ItemsTaxAmount { get; set; }
        [DataMember(IsNullable = true)] public decimal ItemsTotal { get; set; }
        [DataMember(IsNullable = true)] public decimal OrderSubTotal { get; set; }
        [DataMember(IsNullable = true)] public decimal OrderCustomerDiscountAmount { get; set; }
        [DataMember(IsNullable = true)] public decimal OrderDiscountAmount { get; set; }
        [DataMember(IsNullable = true)] public decimal OrderTaxableSubTotal { get; set; }
        [DataMember(IsNullable = true)] public decimal OrderTaxAmount { get; set; }
        [DataMember(IsNullable = true)] public decimal OrderExpensesAmount { get; set; }
        [DataMember(IsNullable = true)] public decimal OrderTotal { get; set; }
        [DataMember(IsNullable = true)] public decimal GrandSubTotal { get; set; }
        [DataMember(IsNullable = true)] public decimal GrandDiscountAmount { get; set; }
        /// <summary>
        /// This is the only decimal? among the Items, Order and Grand amounts, so a new object has
        /// null here but 0 in GrandSubTotal and GrandTaxAmount.
        /// </summary>
        [DataMember(IsNullable = true)] public decimal? GrandTaxableSubTotal { get; set; }
        [DataMember(IsNullable = true)] public decimal GrandTaxAmount { get; set; }
        [DataMember(IsNullable = true)] public decimal GrandExpensesAmount { get; set; }
        [DataMember(IsNullable = true)] public decimal DeliveryCharges { get; set; }
        [DataMember(IsNullable = true)] public decimal LaybyFee { get; set; }
        [DataMember(IsNullable = true)] public decimal GrandTotal { get; set; }
        [DataMember(IsNullable = true)] public decimal Tip { get; set; }
        [DataMember(IsNullable = true)] public decimal CostOfGoodsSold { get; set; }
        /// <summary>
        /// DeliveryOrderDate is DateTime? and can be null, while CreatedDate below is a plain
        /// DateTime that holds default(DateTime) until set.
        /// </summary>
        [DataMember(IsNullable = true)] public DateTime? DeliveryOrderDate { get; set; }
        [DataMember(IsNullable = true)] public int? OrderTypeIdFK { get; set; }
        [MaxLength(100)][DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)] public string OrderTypeName { get; set; }
        [DataMember(IsNullable = true)] public int? HasCustomizedDiscountRules { get; set; }
        [DataMember(IsNullable = true)] public int? HasCustomizedOrderTaxRules { get; set; }
        /// <summary>
        /// PaymentModeIdFK is a plain int, unlike OrderTypeIdFK above, so it reads 0 rather than
        /// null until assigned.
        /// </summary>
        [DataMember(IsNullable = true)] public int PaymentModeIdFK { get; set; }
        [MaxLength(100)][DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)] public string PaymentModeName { get; set; }
        [DataMember(IsNullable = true)] public decimal PaidSettled { get; set; }
        [DataMember(IsNullable = true)] public decimal UnpaidUnsettled { get; set; }
        [DataMember(IsNullable = true)] public decimal TotalOfRcvdInstruments { get; set; }
        [DataMember(IsNullable = true)] public decimal ChangeReturnedAsCash { get; set; }
        [DataMember(IsNullable = true)] public decimal? RewardedLoyaltyPoints { get; set; }
        [DataMember(IsNullable = true)] public int EntrySourceTypeId { get; set; }
        [MaxLength(36)][DataMemberGuid(IsNullable = true)] public string EntrySourceId { get; set; }
        /// <summary>
        /// Each user reference here is a GUID string with a stored full-name column beside it.
        /// CreatedBy and ModifiedBy below are instead int? ids with their own name columns.
        /// </summary>
        [MaxLength(36)][DataMemberGuid(IsNullable = true)] public string OrderByUserProfileIdFK { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string OrderByFullName { get; set; }
        [MaxLength(36)][DataMemberGuid(IsNullable = true)] public string DeliveredByUserProfileIdFK { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string DeliveredByFullName { get; set; }
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string DeliveryOrderNumber { get; set; }
        /// <summary>
        /// At 2000 characters, Comments is the largest sized string column in this class.
        /// </summary>
        [MaxLength(2000)][DataMember(DbType = enDbDataType.Varchar, DbSize = 2000, IsNullable = true)] public string Comments { get; set; }
        [DataMember(IsNullable = true)] public DateTime CreatedDate { get; set; }
        [DataMember(IsNullable = true)] public int? CreatedBy { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string CreatedByName { get; set; }
        /// <summary>
        /// ModifiedDate and ModifiedBy are nullable, so a new object has null in both while
        /// CreatedDate holds default(DateTime).
        /// </summary>
        [DataMember(IsNullable = true)] public DateTime? ModifiedDate { get; set; }
        [DataMember(IsNullable = true)] public int? ModifiedBy { get; set; }
        [MaxLength(255)][DataMember(DbType = enDbDataType.Varchar, DbSize = 255, IsNullable = true)] public string ModifiedByName { get; set; }
        /// <summary>
        /// SaleOrderStatusIdFK is int? while SaleOrderStageIdFK below is a plain int, so only the
        /// status can be null.
        /// </summary>
        [DataMember(IsNullable = true)] public int? SaleOrderStatusIdFK { get; set; }
        [MaxLength(100)][DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)] public string SaleOrderStatusName { get; set; }
        [DataMember(IsNullable = true)] public int SaleOrderStageIdFK { get; set; }
        [MaxLength(100)][DataMember(DbType = enDbDataType.Varchar, DbSize = 100, IsNullable = true)] public string SaleOrderStageName { get; set; }
        /// <summary>
        /// RowCRC holds up to 128 bytes. RowVersion is a byte?, so it ranges from 0 to 255 or is
        /// null.
        /// </summary>
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)] [MaxLength(128)] public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)] public byte? RowVersion { get; set; }
        /// <summary>
        /// Ora_Rowscn is the only member here marked Timestamp and ConcurrencyCheck, and its
        /// database type is Timestamp.
        /// </summary>
        [Timestamp()] [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)] [ConcurrencyCheck()] public byte[] Ora_Rowscn { get; set; }

        //Extended Fields

        [IgnoreCRUD()][DataMember(IsColumn = false)] public int TotalRecords { get; set; }
    }
}

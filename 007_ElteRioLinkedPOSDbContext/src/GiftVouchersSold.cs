/*
 * Maps one row of the GiftVouchersSold table to a DAOBase-derived object. Attributes on each
 * property give its column type, size, nullability and key role, and a few name properties are
 * flagged as non-columns. The constructor presets the office and sales desk ids to 1, so any
 * object built without setting them points at id 1.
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
    [Table("GiftVouchersSold")]
    public class GiftVouchersSold : DAOBase
    {
        [DataMember(IsPrimaryKey = true)] [Key()] public int GiftVoucherSoldIdPK { get; set; }
        /// <summary>
        /// MaxLength and DbSize agree at 50 here, so a 51-character code exceeds both limits.
        /// </summary>
        [MaxLength(50)][DataMember(DbType = enDbDataType.Varchar, DbSize = 50, IsNullable = true)] public string GiftVoucherSoldCode { get; set; }
        /// <summary>
        /// GiftVoucherSoldName is marked IsColumn = false and IgnoreCRUD, as are OfficeName,
        /// SalesDeskName and GiftVoucherSoldStatusName below. Nothing here sets them, so they stay
        /// null unless a caller fills them.
        /// </summary>
        [DataMember(IsColumn = false)][IgnoreCRUD()]  public string GiftVoucherSoldName { get; set; }
        [DataMember(IsNullable = true)] public int GiftVoucherDefinitionIdFK { get; set; }
        [MaxLength(39)][DataMember(DbType = enDbDataType.Varchar, DbSize = 39, IsNullable = true)] public string InvoiceNumber { get; set; }
        /// <summary>
        /// This has the same 36-character GUID string shape as SaleOrders.SaleOrderIdPK: 32 hex
        /// digits plus 4 hyphens.
        /// </summary>
        [MaxLength(36)][DataMemberGuid(IsNullable = true)] public string SaleOrderIdFK { get; set; }
        [DataMember(IsNullable = true)] public decimal GiftVoucherAmount { get; set; }
        [DataMember(IsNullable = true)] public int? PaymentMode { get; set; }
        [DataMember(IsNullable = true)] public DateTime GiftVoucherSoldExpiryDate { get; set; }
        [DataMember(IsNullable = true)] public int? OfficeIdFK { get; set; }
        [DataMember(IsColumn = false)][IgnoreCRUD()] public string OfficeName { get; set; }
        [DataMember(IsNullable = true)] public int? SalesDeskIdFK { get; set; }
        [DataMember(IsColumn = false)] [IgnoreCRUD()] public string SalesDeskName { get; set; }
        [DataMember(IsNullable = true)] public int? GiftVoucherSoldStatusIdFK { get; set; }
        [DataMember(IsColumn = false)][IgnoreCRUD()] public string GiftVoucherSoldStatusName { get; set; }
        [DataMember(IsNullable = true)] public DateTime CreatedDate { get; set; }
        [DataMember(IsNullable = true)] public int? CreatedBy { get; set; }
        [DataMember(IsNullable = true)] public DateTime? ModifiedDate { get; set; }
        [DataMember(IsNullable = true)] public int? ModifiedBy { get; set; }
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)] [MaxLength(128)] public byte[] RowCRC { get; set; }
        [DataMember(IsNullable = true)] public byte? RowVersion { get; set; }
        [Timestamp()] [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)] [ConcurrencyCheck()] public byte[] Ora_Rowscn { get; set; }

        public GiftVouchersSold() : base()
        {
            // Object initializers run after this body, so new GiftVouchersSold { OfficeIdFK = 5 }
            // ends with 5, not 1.
            this.OfficeIdFK = 1;
            this.SalesDeskIdFK = 1;
        }
    }
}

/*
 * Maps a sale order sent for delivery onto a DAOBase row of SaleOrderOnDelivery. The row holds the
 * order, invoice and delivery order numbers, the customer's account details, the delivery address
 * parts, assignment and delivery times, the total, audit fields and a concurrency token. The
 * address parts are stored as columns on this row, alongside OrderDeliveryAddressIdFK, which is a
 * required link to a separate address record. Office, sales desk, country and delivery status
 * names are carried as IgnoreCRUD values next to their keys, and the whole order can also be kept
 * as text in SaleOrderJson.
 */
#region Auto Generated code
using System;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{

	/// <summary>
	/// DataContract class for the Database table SaleOrderOnDelivery
	/// </summary>
    [DataContract]
    [Table("SaleOrderOnDelivery")]
    public class SaleOrderOnDelivery : DAOBase
    {
        /// <summary>
        /// GUID key kept as a 36-character string through DataMemberGuid and marked both by [Key]
        /// and by IsPrimaryKey.
        /// </summary>
        [Key()]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SaleOrderForDeliveryIdPK { get; set; }


        [DataMember(IsNullable = true)]
        public int OrderNumber { get; set; }


        /// <summary>
        /// Invoice number capped at 39 characters in both MaxLength and DbSize; both numbers must
        /// change together.
        /// </summary>
        [MaxLength(39)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 39, IsNullable = true)]
        public string InvoiceNumber { get; set; }


        /// <summary>
        /// Delivery order number stored as text of up to 50 characters, separate from the integer
        /// OrderNumber above.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string DeliveryOrderNumber { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string AccountIdFK { get; set; }


        /// <summary>
        /// Unlike the display-only account name in PropertyReservationDiscounts, the account number
        /// and name here are real columns, so their values are saved with this row.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }


        [MaxLength(255)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string AccountName { get; set; }

        /// <summary>
        /// Required GUID link to the delivery address record; it is the only GUID link in this
        /// class besides the key with IsNullable = false.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string OrderDeliveryAddressIdFK { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string Phone { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string Mobile { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string FlatOrHouse { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string AreaOrBlock { get; set; }


        [MaxLength(500)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string Address { get; set; }


        [MaxLength(255)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string City { get; set; }


        [MaxLength(255)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string StateOrProvince { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string ZipCode { get; set; }


        [MaxLength(255)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 255, IsNullable = true)]
        public string GPSCoordinates { get; set; }


        [MaxLength(500)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string NearestLandmark { get; set; }


        /// <summary>
        /// Two Ansi (non-Unicode) characters, the size of a two-letter country code such as "GB";
        /// CountryName next to it is display-only.
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.Ansi, DbSize = 2, IsNullable = true)]
        public string CountryISOFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string CountryName { get; set; }


        [MaxLength(2000)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 2000, IsNullable = true)]
        public string Comments { get; set; }


        /// <summary>
        /// The delivery person's integer id sits beside DeliveredByFullName, which is a stored
        /// 500-character column rather than an IgnoreCRUD lookup like OfficeName.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Nullable<int> DeliveredBy { get; set; }


        [MaxLength(500)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string DeliveredByFullName { get; set; }


        /// <summary>
        /// Assignment and delivery times are both nullable, so either can be left empty
        /// independently of the other.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Nullable<DateTime> AssignedAtDateTime { get; set; }


        [DataMember(IsNullable = true)]
        public Nullable<DateTime> DeliveredAtDateTime { get; set; }


        [DataMember(IsNullable = true)]
        public decimal Total { get; set; }


        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }


        [DataMember(IsNullable = true)]
        public int SalesDeskIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string SalesDeskName { get; set; }


        /// <summary>
        /// Nullable status key, with its name carried as a display value that is not written back.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Nullable<int> OrderDeliveryStatusIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string OrderDeliveryStatusName { get; set; }


        [DataMember(IsNullable = true)]
        public Nullable<DateTime> CreatedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int CreatedBy { get; set; }


        [DataMember(IsNullable = true)]
        public Nullable<DateTime> ModifiedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int ModifiedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public System.Byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public System.Nullable<Byte> RowVersion { get; set; }


        /// <summary>
        /// The only property marked Timestamp and ConcurrencyCheck, so it is the row's concurrency
        /// token, mapped to a Binary column.
        /// </summary>
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.Binary, IsNullable = true)]
        public System.Byte[] Ora_Rowscn { get; set; }


        /// <summary>
        /// Clob with no DbSize or MaxLength, so unlike every other string in this class it has no
        /// declared length limit; the class treats its content as an opaque string.
        /// </summary>
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.Clob, IsNullable = true)]
        public string SaleOrderJson { get; set; }
    }
}
#endregion

/*
 * Maps one delivery address to the OrderDeliveryAddress table, keyed by a GUID string and tied to
 * an account id. The address is split into flat, area, free text, city, state, zip, GPS and
 * landmark fields, each a nullable string column with its own size. CountryName rides on the
 * object but is not a column. A row checksum byte array and a row-version byte array close the
 * class, and the row-version one is marked as the concurrency token.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	[DataContract]
	[Table("OrderDeliveryAddress")]
	public partial class OrderDeliveryAddress : DAOBase
	{
		[Key]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string OrderDeliveryAddressIdPK { get; set; }

		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string AccountIdFK { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
		public string Phone { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
		public string Mobile { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
		public string FlatOrHouse { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
		public string AreaOrBlock { get; set; }

		[MaxLength(500)]
		[DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
		public string Address { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
		public string City { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
		public string StateOrProvince { get; set; }

		[MaxLength(50)]
		[DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
		public string ZipCode { get; set; }

		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
		public string GPSCoordinates { get; set; }

		[MaxLength(500)]
		[DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
		public string NearestLandmark { get; set; }

		/// <summary>
		/// A fixed two-character Char column, unlike the variable String columns around it;
		/// MaxLength and DbSize both stay at 2.
		/// </summary>
		[MaxLength(2)]
		[DataMember(DbType = enDbDataType.Char, DbSize = 2, IsNullable = true)]
		public string CountryISOFK { get; set; }

		/// <summary>
		/// Not a column and excluded from CRUD, so it is only set if whoever loads the object fills
		/// it.
		/// </summary>
		[IgnoreCRUD]
		[DataMember(IsColumn = false)]
		public string CountryName { get; set; }

		[MaxLength(2000)]
		[DataMember(DbType = enDbDataType.String, DbSize = 2000, IsNullable = true)]
		public string Comments { get; set; }

		/// <summary>
		/// An int flag that reads 0 on an instance where it is unset.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int IsActive { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime CreatedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? CreatedBy { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? ModifiedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? ModifiedBy { get; set; }

		/// <summary>
		/// Stored as up to 128 bytes; nothing in the class computes it.
		/// </summary>
		[MaxLength(128)]
		[DataMember(DbType = enDbDataType.Byte, DbSize = 128, IsNullable = true)]
		public byte[] RowCRC { get; set; }

		/// <summary>
		/// Marked Timestamp and ConcurrencyCheck as the row-version value, and, unlike RowCRC, it
		/// has no DbSize.
		/// </summary>
		[Timestamp]
		[ConcurrencyCheck]
		[DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
		public byte[] Ora_Rowscn { get; set; }
	}
}

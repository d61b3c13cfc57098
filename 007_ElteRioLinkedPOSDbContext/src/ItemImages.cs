using ElteRio.DbClient;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// One row holds one picture for an item, with the raw image bytes in ItemImage and a file name
	/// of up to 255 characters. The mapped names use D_IMAGES while the table attribute says
	/// ItemImages, so both names have to be kept in step when renaming. Every field except the key
	/// is nullable, so an image row may exist with no bytes at all. Ora_Rowscn is the concurrency
	/// check for updates.
	/// </summary>
	[DataContract]
	[Table("ItemImages")]
	public partial class ItemImages: DAOBase
	{
		#region "Data Properties"


		///<summary>
		/// D_IMAGES.ITEMIMAGEIDPK
		///</summary>
		[Key]
		[MaxLength(36)]
		[DataMemberGuid(IsPrimaryKey = true)]
		public string ItemImageIdPK { get; set; }


		///<summary>
		/// D_IMAGES.ITEMIDFK
		///</summary>
		[MaxLength(36)]
		[DataMemberGuid(IsNullable = true)]
		public string ItemIdFK { get; set; }


		///<summary>
		/// D_IMAGES.IMAGENAME
		///</summary>
		[MaxLength(255)]
		[DataMember(DbType = enDbDataType.VARCHAR2, DbSize = 255, IsNullable = true)]
		public string ImageName { get; set; }


		///<summary>
		/// D_IMAGES.ITEMIMAGE
		///</summary>
		[DataMember(DbType = enDbDataType.BINARY, IsNullable = true)]
		public Byte[] ItemImage { get; set; }


		///<summary>
		/// D_IMAGES.CREATEDDATE
		///</summary>
		[DataMember(IsNullable = true)]
		public DateTime? CreatedDate { get; set; }


		///<summary>
		/// D_IMAGES.CREATEDBY
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32? CreatedBy { get; set; }


		///<summary>
		/// D_IMAGES.MODIFIEDDATE
		///</summary>
		[DataMember(IsNullable = true)]
		public DateTime? ModifiedDate { get; set; }


		///<summary>
		/// D_IMAGES.MODIFIEDBY
		///</summary>
		[DataMember(IsNullable = true)]
		public Int32? ModifiedBy { get; set; }


		///<summary>
		/// D_IMAGES.ROWCRC
		///</summary>
		[MaxLength(128)]
		[DataMember(DbType = enDbDataType.RAW, DbSize = 128, IsNullable = true)]
		public Byte[] RowCRC { get; set; }


		///<summary>
		/// D_IMAGES.ROWVERSION
		///</summary>
		[DataMember(IsNullable = true)]
		public Byte? RowVersion { get; set; }


		///<summary>
		/// D_IMAGES.ORA_ROWSCN
		///</summary>
		[Timestamp]
		[ConcurrencyCheck]
		[DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
		public Byte[] Ora_Rowscn { get; set; }


		#endregion

		#region "Navigation Methods"





		#endregion
	}

}

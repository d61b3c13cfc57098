/*
 * Maps the PropertiesAndEquipment table through ElteRio.DbClient attributes. It records a code,
 * name and serial number, then three parallel groups for purchase, current book value and sale.
 * Each group holds a price, a date, a by-id and a comment of up to 1000 characters. An office id
 * with a non-column OfficeName closes the class.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// Object representation for 'PropertiesAndEquipment' table. <br />
	/// </summary>
	[ElteRio.DbClient.DataContract()]
	[ElteRio.DbClient.Table("PropertiesAndEquipment")]
	public class PropertiesAndEquipment : DAOBase
	{
		#region Constructors

		public PropertiesAndEquipment() : base()
		{
			
		}

		#endregion // Constructors
		#region Public Properties
		
		[ElteRio.DbClient.Key()]
		[ElteRio.DbClient.DataMember(IsPrimaryKey=true)]
		public int PropertiesAndEquipmentIdPK { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string PropertiesAndEquipmentCode { get; set; }

		
		[ElteRio.DbClient.MaxLength(255)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true )]
		public string PropertiesAndEquipmentName { get; set; }

		
		[ElteRio.DbClient.MaxLength(255)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 255, IsNullable = true )]
		public string SerialOrIdentificationNo { get; set; }

		
		/// <summary>
		/// The three prices are plain decimal and read 0 when unset. Their matching dates and
		/// by-ids are nullable (DateTime?, int?) and read null, so a price of 0 cannot by itself
		/// show whether that step happened.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal PurchasePrice { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime? PurchaseDate { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? PurchaseBy { get; set; }

		
		/// <summary>
		/// PurchaseComments, CurrentBookValueComments and SaleComments each allow 1000 characters.
		/// This limit is set in both MaxLength and DbSize.
		/// </summary>
		[ElteRio.DbClient.MaxLength(1000)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 1000, IsNullable = true )]
		public string PurchaseComments { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal CurrentBookValuePrice { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime? CurrentBookValueDate { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? CurrentBookValueBy { get; set; }

		
		[ElteRio.DbClient.MaxLength(1000)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 1000, IsNullable = true )]
		public string CurrentBookValueComments { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal SalePrice { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime? SaleDate { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? SaleBy { get; set; }

		
		[ElteRio.DbClient.MaxLength(1000)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 1000, IsNullable = true )]
		public string SaleComments { get; set; }

		
		/// <summary>
		/// A plain int, so it reads 0 until it is set.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int OfficeIdFK { get; set; }

		/// <summary>
		/// Declared IgnoreCRUD and IsColumn=false, so it is not a column of this table.
		/// </summary>
		[ElteRio.DbClient.IgnoreCRUD()]
		[ElteRio.DbClient.DataMember(IsColumn=false)]
		public string OfficeName { get; set; }
		#endregion // Properties


	}
}

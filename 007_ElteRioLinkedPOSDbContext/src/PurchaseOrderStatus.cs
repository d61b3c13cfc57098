/*
 * Maps the PurchaseOrderStatus table through ElteRio.DbClient attributes: an integer key, a
 * required text id and two optional names of up to 100 characters.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// Object representation for 'PurchaseOrderStatus' table. <br />
	/// </summary>
	[ElteRio.DbClient.DataContract()]
	[ElteRio.DbClient.Table("PurchaseOrderStatus")]
	public partial class PurchaseOrderStatus : DAOBase
	{
		#region Constructors

		public PurchaseOrderStatus() : base()
		{
			
		}

		#endregion // Constructors
		#region Public Properties
		
		[ElteRio.DbClient.Key()]
		[ElteRio.DbClient.DataMember(IsPrimaryKey=true)]
		public int PurchaseOrderStatusIdPK { get; set; }

		
		/// <summary>
		/// This is the one text column in this class declared IsNullable = false, capped at 50
		/// characters.
		/// </summary>
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = false )]
		public string PurchaseOrderStatusTextId { get; set; }

		
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string PurchaseOrderStatusName { get; set; }

		
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string PurchaseOrderStatusName2 { get; set; }
		#endregion // Properties


	}
}

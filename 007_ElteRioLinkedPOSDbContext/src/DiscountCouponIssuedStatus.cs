/*
 * Maps the DiscountCouponIssuedStatus table through ElteRio.DbClient attributes: an integer key
 * followed by a text id of up to 50 characters and two names of up to 100 characters each. All
 * three text columns are declared nullable.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// Object representation for 'DiscountCouponIssuedStatus' table. <br />
	/// </summary>
	[ElteRio.DbClient.DataContract()]
	[ElteRio.DbClient.Table("DiscountCouponIssuedStatus")]
	public class DiscountCouponIssuedStatus : DAOBase
	{
		#region Constructors

		public DiscountCouponIssuedStatus() : base()
		{
			
		}

		#endregion // Constructors
		#region Public Properties
		
		/// <summary>
		/// Integer primary key, marked by both Key and IsPrimaryKey. It reads 0 on a freshly
		/// constructed instance.
		/// </summary>
		[ElteRio.DbClient.Key()]
		[ElteRio.DbClient.DataMember(IsPrimaryKey=true)]
		public int DiscountCouponStatusIdPK { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string DiscountCouponStatusTextId { get; set; }

		
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string DiscountCouponStatusName { get; set; }

		
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string DiscountCouponStatusName2 { get; set; }
		#endregion // Properties


	}
}

/*
 * Maps the LedgerStockSourceTypes table through ElteRio.DbClient attributes: an integer key, a
 * text id of up to 50 characters and two names of up to 100 characters. All three text columns are
 * declared nullable.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// Object representation for 'LedgerStockSourceTypes' table. <br />
	/// </summary>
	[ElteRio.DbClient.DataContract()]
	[ElteRio.DbClient.Table("LedgerStockSourceTypes")]
	public class LedgerStockSourceTypes : DAOBase
	{
		#region Constructors

		public LedgerStockSourceTypes() : base()
		{
			
		}

		#endregion // Constructors
		#region Public Properties
		
		/// <summary>
		/// Integer primary key, marked by both Key and IsPrimaryKey.
		/// </summary>
		[ElteRio.DbClient.Key()]
		[ElteRio.DbClient.DataMember(IsPrimaryKey=true)]
		public int LedgerStockSourceTypeIdPK { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string LedgerStockSourceTypeTextId { get; set; }

		
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string LedgerStockSourceTypeName { get; set; }

		
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string LedgerStockSourceTypeName2 { get; set; }
		#endregion // Properties


	}
}

/*
 * Maps the DiscountDefnApplyFrequency table through ElteRio.DbClient attributes. It holds an
 * integer key, a text id, two names, optional status and office ids, a byte-sized RowVersion and a
 * binary member marked for concurrency checks. The member layout matches
 * TaxDefinitionApplyFrequency; only the table name differs.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// Object representation for 'DiscountDefnApplyFrequency' table. <br />
	/// </summary>
	[ElteRio.DbClient.DataContract()]
	[ElteRio.DbClient.Table("DiscountDefnApplyFrequency")]
	public class DiscountDefnApplyFrequency : DAOBase
	{
		#region Constructors

		public DiscountDefnApplyFrequency() : base()
		{
			
		}

		#endregion // Constructors
		#region Public Properties
		
		[ElteRio.DbClient.Key()]
		[ElteRio.DbClient.DataMember(IsPrimaryKey=true)]
		public int ApplyFrequencyIdPK { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string ApplyFrequencyTextId { get; set; }

		
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string ApplyFrequencyName { get; set; }

		
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string ApplyFrequencyName2 { get; set; }

		
		/// <summary>
		/// StatusIdFK and OfficeIdFK are int?, so they start as null. The plain int ids in classes
		/// such as DiscountCouponDefinitions start at 0 instead.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? StatusIdFK { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? OfficeIdFK { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public byte? RowVersion { get; set; }

		/// <summary>
		/// Marked Timestamp and ConcurrencyCheck and stored as BINARY. Being a byte array, it stays
		/// null until assigned.
		/// </summary>
		[ElteRio.DbClient.Timestamp()]
		[ElteRio.DbClient.ConcurrencyCheck()]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.BINARY, IsNullable = true )]
		public byte[] Ora_Rowscn { get; set; }
		#endregion // Properties


	}
}

/*
 * Maps the TaxDefinitionApplyFrequency table through ElteRio.DbClient attributes. It holds an
 * integer key, a text id, two names, optional status and office ids, a byte-sized RowVersion and a
 * binary member marked for concurrency checks. The member layout matches
 * DiscountDefnApplyFrequency; only the table and class names differ.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// Object representation for 'TaxDefinitionApplyFrequency' table. <br />
	/// </summary>
	[ElteRio.DbClient.DataContract()]
	[ElteRio.DbClient.Table("TaxDefinitionApplyFrequency")]
	public class TaxDefinitionApplyFrequency : DAOBase
	{
		#region Constructors

		public TaxDefinitionApplyFrequency() : base()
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
		/// StatusIdFK and OfficeIdFK are int?, so a new instance holds null in both rather than 0.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? StatusIdFK { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? OfficeIdFK { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public byte? RowVersion { get; set; }

		/// <summary>
		/// Marked Timestamp and ConcurrencyCheck and stored as BINARY. As a byte array it is null
		/// until a value is assigned.
		/// </summary>
		[ElteRio.DbClient.Timestamp()]
		[ElteRio.DbClient.ConcurrencyCheck()]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.BINARY, IsNullable = true )]
		public byte[] Ora_Rowscn { get; set; }
		#endregion // Properties


	}
}

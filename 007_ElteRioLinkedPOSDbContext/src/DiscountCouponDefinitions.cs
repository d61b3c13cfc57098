/*
 * Maps one row of the DiscountCouponDefinitions table onto a DAOBase-derived object through
 * ElteRio.DbClient attributes. Table names the table, DataMember and MaxLength give each column's
 * type, size and nullability, and Key marks the primary key. Several foreign-key ids are paired
 * with a text property marked IgnoreCRUD and IsColumn=false, so that text is declared as not being
 * a column of this table. The only code is an empty constructor.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// Object representation for 'DiscountCouponDefinitions' table. <br />
	/// </summary>
	[ElteRio.DbClient.DataContract()]
	[ElteRio.DbClient.Table("DiscountCouponDefinitions")]
	public partial class DiscountCouponDefinitions : DAOBase
	{
		#region Constructors

		/// <summary>
		/// Calls DAOBase's parameterless constructor and sets nothing. A new instance therefore
		/// holds C# defaults: null for strings and arrays, 0 for int and decimal, and
		/// DateTime.MinValue for the plain DateTime members.
		/// </summary>
		public DiscountCouponDefinitions() : base()
		{
			
		}

		#endregion // Constructors
		#region Public Properties
		
		/// <summary>
		/// Integer primary key, marked by both Key and IsPrimaryKey.
		/// </summary>
		[ElteRio.DbClient.Key()]
		[ElteRio.DbClient.DataMember(IsPrimaryKey=true)]
		public int DiscountCouponDefinitionIdPK { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string DiscountCouponDefinitionTxtId { get; set; }

		
		/// <summary>
		/// This is the only string in the class declared IsNullable = false. MaxLength and DbSize
		/// both cap it at 100 characters, so the two must be changed together.
		/// </summary>
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = false )]
		public string DiscountCouponDefinitionName { get; set; }

		
		[ElteRio.DbClient.MaxLength(100)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true )]
		public string DiscountCouponDefinitionName2 { get; set; }

		
		[ElteRio.DbClient.MaxLength(50)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true )]
		public string DiscountCouponCode { get; set; }

		
		/// <summary>
		/// Apart from the primary key, this is the only non-string member declared IsNullable =
		/// false.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = false )]
		public int DiscountCouponTypeIdFK { get; set; }

		/// <summary>
		/// The IgnoreCRUD and IsColumn=false markings declare this as not a column. It sits beside
		/// DiscountCouponTypeIdFK, as AppliesToText, ConditionText, ApplyFrequencyText, StatusName
		/// and OfficeName sit beside their ids.
		/// </summary>
		[ElteRio.DbClient.IgnoreCRUD()]
		[ElteRio.DbClient.DataMember(IsColumn=false)]
		public string DiscountCouponTypeName { get; set; }

		
		/// <summary>
		/// A single decimal column for the amount or the percent. Being non-nullable, it reads 0
		/// until it is set.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal DiscountCouponAmountOrPercent { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int AppliesToIdFK { get; set; }

		[ElteRio.DbClient.IgnoreCRUD()]
		[ElteRio.DbClient.DataMember(IsColumn=false)]
		public string AppliesToText { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int ConditionIdFK { get; set; }

		[ElteRio.DbClient.IgnoreCRUD()]
		[ElteRio.DbClient.DataMember(IsColumn=false)]
		public string ConditionText { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public decimal MaxLimit { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int ApplyFrequencyIdFK { get; set; }

		[ElteRio.DbClient.IgnoreCRUD()]
		[ElteRio.DbClient.DataMember(IsColumn=false)]
		public string ApplyFrequencyText { get; set; }

		
		/// <summary>
		/// StartedDate, EndedDate and CreatedDate are plain DateTime, so they can never hold null
		/// and read DateTime.MinValue when unset. ModifiedDate is DateTime? and does start as null.
		/// </summary>
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime StartedDate { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime EndedDate { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int StatusIdFK { get; set; }

		[ElteRio.DbClient.IgnoreCRUD()]
		[ElteRio.DbClient.DataMember(IsColumn=false)]
		public string StatusName { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int OfficeIdFK { get; set; }

		[ElteRio.DbClient.IgnoreCRUD()]
		[ElteRio.DbClient.DataMember(IsColumn=false)]
		public string OfficeName { get; set; }

		
		[ElteRio.DbClient.MaxLength(2000)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 2000, IsNullable = true )]
		public string GreetingsMessage { get; set; }

		
		[ElteRio.DbClient.MaxLength(4000)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.NVARCHAR, DbSize = 4000, IsNullable = true )]
		public string TermsAndCondtions { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime CreatedDate { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? CreatedBy { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public DateTime? ModifiedDate { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public int? ModifiedBy { get; set; }

		
		[ElteRio.DbClient.MaxLength(128)]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.BYTEARRAY, DbSize = 128, IsNullable = true )]
		public byte[] RowCRC { get; set; }

		
		[ElteRio.DbClient.DataMember(IsNullable = true )]
		public byte? RowVersion { get; set; }

		/// <summary>
		/// Marked Timestamp and ConcurrencyCheck and stored as BINARY. It is a byte array, so it is
		/// null until a value is assigned.
		/// </summary>
		[ElteRio.DbClient.Timestamp()]
		[ElteRio.DbClient.ConcurrencyCheck()]
		[ElteRio.DbClient.DataMember(DbType = enDbDataType.BINARY, IsNullable = true )]
		public byte[] Ora_Rowscn { get; set; }
		#endregion // Properties


	}
}

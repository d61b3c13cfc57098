/*
 * Maps one discount definition in the DiscountDefinitions table under an int key. A row holds the
 * names, a value with its type, a minimum and a maximum, the mode and demand type, a validity
 * window, descriptions, a loyalty program link, a status, an office and audit fields. The class
 * holds data only: nothing here checks that the minimum is below the maximum or that the start
 * date comes before the end date. Unlike DiscountCouponsIssued, the empty constructor sets no
 * office, so OfficeIdFK starts as null.
 */
using System;
using System.Data;

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the Discount Table attribute of a table  in the db  
    /// </summary>
    [DataContract]
    [Table("DiscountDefinitions")]
	public class DiscountDefinitions : DAOBase
	{
        /// <summary>
        /// Declaring properties
        /// </summary>

        [Key]
		[DataMember(IsPrimaryKey = true)]
		public int DiscountDefinitionIdPK { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 50)]
		[MaxLength(50)]
		public string DiscountTextId { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string DiscountName { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_NVARCHAR, DbSize = 100)]
		[MaxLength(100)]
		public string DiscountName2 { get; set; }

		/// <summary>
		/// This code and the ones in SalesDemandType and DiscountMode are stored as plain ints, and
		/// this class gives no meaning to any of their values.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int DiscountValueType { get; set; }

		[DataMember(IsNullable = true)]
		public decimal DiscountValue { get; set; }

		[DataMember(IsNullable = true)]
		public decimal DiscountMinValue { get; set; }

		[DataMember(IsNullable = true)]
		public decimal DiscountMaxValue { get; set; }

		[DataMember(IsNullable = true)]
		public int SalesDemandType { get; set; }

		[DataMember(IsNullable = true)]
		public int DiscountMode { get; set; }

		[DataMember(IsNullable = true)]
		public decimal DiscountRequestedAmount { get; set; }

		/// <summary>
		/// Both bounds of the window are non-nullable DateTime, so an unset bound reads
		/// DateTime.MinValue in memory.
		/// </summary>
		[DataMember(IsNullable = true)]
		public DateTime DiscountStartDate { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime DiscountEndDate { get; set; }

		[DataMember(IsNullable = true)]
		[MaxLength(1000)]
		public string DiscountDescription { get; set; }

		[DataMember(IsNullable = true)]
		[MaxLength(1000)]
		public string DiscountDescription2 { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime CreatedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? CreatedBy { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? ModifiedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? ModifiedBy { get; set; }

		[DataMember(IsNullable = true)]
		public DateTime? AppliedDate { get; set; }

		[DataMember(IsNullable = true)]
		public int? AppliedBy { get; set; }

		/// <summary>
		/// Held as int? rather than bool, so it has three states: null, zero and any other number.
		/// </summary>
		[DataMember(IsNullable = true)]
		public int? ApplicableOnce { get; set; }

        /// <summary>
        /// A non-nullable int, so a definition without a loyalty program holds 0 in memory;
        /// ProgramLoyaltyName next to it is display text declared as not being a column.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int  ProgramLoyaltyDefinitionIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string ProgramLoyaltyName { get; set; }

        [DataMember(IsNullable = true)]
		public int? StatusIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string StatusName { get; set; }

		[DataMember(IsNullable = true)]
		public int? OfficeIdFK { get; set; }

		[IgnoreCRUD][DataMember(IsColumn = false)]
		public string OfficeName { get; set; }

		[DataMember(IsNullable = true, DbType = enDbDataType.OleDB_BINARY, DbSize = 128)]
		[MaxLength(128)]
		public byte[] RowCRC { get; set; }

		[DataMember(IsNullable = true)]
		public byte? RowVersion { get; set; }

		/// <summary>
		/// Timestamp plus ConcurrencyCheck mark this Oracle SYSTIMESTAMP member as the concurrency
		/// token.
		/// </summary>
		[Timestamp]
		[ConcurrencyCheck]
		[DataMember(IsNullable = true, DbType = enDbDataType.Oracle_SYSTIMESTAMP)]
		public byte[] Ora_Rowscn { get; set; }


        /// <summary>
        /// Default Constructor
        /// </summary>
        public DiscountDefinitions()
		{
		}
	}
}

/*
 * Maps one row of the ProfitMarginDefinitions table onto a DAOBase subclass. Attributes on each
 * property give the ElteRio.DbClient layer the column's type, size, nullability and key role.
 * Integer foreign keys are paired with string properties marked IgnoreCRUD and IsColumn = false,
 * so a type, condition, frequency, status or office name can travel with the row without being
 * part of its column list. The class holds no logic of its own; reading and writing belong to the
 * base class and to the code that reads these attributes.
 */
#region Auto Generated code
using System;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// DataContract class for the Database table ProfitMarginDefinitions
	/// </summary>
    [DataContract]
    [Table("ProfitMarginDefinitions")]
    public class ProfitMarginDefinitions : DAOBase
    {
        /// <summary>
        /// Integer primary key, marked both by [Key] and by IsPrimaryKey in the DataMember
        /// metadata, so both attribute styles point at this property.
        /// </summary>
        [Key()]
        [DataMember(IsPrimaryKey = true)]
        public int ProfitMarginDefinitionIdPK { get; set; }

        [DataMember(IsNullable = false)]
        public int ProfitMarginTypeIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string ProfitMarginTypeName { get; set; }

        /// <summary>
        /// Required text identifier; MaxLength and DbSize both say 50, so a change to the column
        /// width needs both numbers changed together.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = false)]
        public string ProfitMarginDefinitionTextId { get; set; }


        [MaxLength(100)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ProfitMarginDefinitionName { get; set; }


        /// <summary>
        /// Second name column with the same 100-character limit as ProfitMarginDefinitionName; the
        /// class keeps the two independent and does not copy one into the other.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ProfitMarginDefinitionName2 { get; set; }




        /// <summary>
        /// One required decimal holds the margin value whether it is an amount or a percent;
        /// nothing in this class records which reading applies to a given row.
        /// </summary>
        [DataMember(IsNullable = false)]
        public decimal ProfitMarginAmountOrPercent { get; set; }



        [DataMember(IsNullable = true)]
        public int AppliesToIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string AppliesToText { get; set; }


        [DataMember(IsNullable = true)]
        public int ConditionIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string ConditionText { get; set; }


        /// <summary>
        /// Second condition slot with its own display text, kept separately from ConditionIdFK and
        /// ConditionText above.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int ConditionIdFK2 { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string ConditionText2 { get; set; }




        [DataMember(IsNullable = true)]
        public decimal MaxLimit { get; set; }


        [DataMember(IsNullable = true)]
        public int ApplyFrequencyIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string ApplyFrequencyText { get; set; }



        /// <summary>
        /// The four auto-apply values are nullable integers, one per order kind (retail, take-away,
        /// dine-in, delivery), so each can be left NULL independently of the others.
        /// </summary>
        [DataMember(IsNullable = true)]
        public System.Nullable<Int32> AutoApplyRetailOrders { get; set; }

        [DataMember(IsNullable = true)]
        public System.Nullable<Int32> AutoApplyRestuTakeAwayOrders { get; set; }

        [DataMember(IsNullable = true)]
        public System.Nullable<Int32> AutoApplyRestuDineInOrders { get; set; }

        [DataMember(IsNullable = true)]
        public System.Nullable<Int32> AutoApplyRestuDeliveryOrders { get; set; }


        /// <summary>
        /// Free text of up to 500 characters; this class does not parse or check its content.
        /// </summary>
        [MaxLength(500)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string ApplyRulePriority { get; set; }


        [DataMember(IsNullable = true)]
        public System.DateTime StartedAt { get; set; }

        [DataMember(IsNullable = true)]
        public System.DateTime EndedAt { get; set; }


        [DataMember(IsNullable = true)]
        public int ProfitMarginEntityType { get; set; }



        /// <summary>
        /// Extension settings held as text of up to 2000 characters; this class treats the content
        /// as an opaque string.
        /// </summary>
        [MaxLength(2000)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 2000, IsNullable = true)]
        public string SettingsExt { get; set; }

        [DataMember(IsNullable = true)]
        public System.Nullable<Int32> StatusIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }


        [DataMember(IsNullable = true)]
        public System.DateTime CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public System.Nullable<Int32> CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<DateTime> ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<int> ModifiedBy { get; set; }

        /// <summary>
        /// Binary value of up to 128 bytes in a VarBinary column, separate from the concurrency
        /// token below.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public System.Byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public System.Nullable<Byte> RowVersion { get; set; }


        /// <summary>
        /// The only property marked Timestamp and ConcurrencyCheck, so it is the row's concurrency
        /// token; it maps to a Binary column with no declared size.
        /// </summary>
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.Binary, IsNullable = true)]
        public System.Byte[] Ora_Rowscn { get; set; }
    }
}
#endregion

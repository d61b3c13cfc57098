/*
 * Maps one discount applied to a property reservation onto a DAOBase row of
 * PropertyReservationDiscounts. The row's own key and the reservation it points to are both GUIDs
 * held as 36-character strings through DataMemberGuid. The discount definition name and the
 * account key and name are marked IgnoreCRUD and not a column, so they accompany the row without
 * being stored in it.
 */
#region Auto Generated code
using System;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// DataContract class for the Database table PropertyReservationDiscounts
	/// </summary>
    [DataContract]
    [Table("PropertyReservationDiscounts")]
    public class PropertyReservationDiscounts : DAOBase
    {
        /// <summary>
        /// 36 characters fits a GUID in its hyphenated text form: 32 hex digits plus 4 hyphens.
        /// </summary>
        [Key()]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string PropertyResrvationDiscountIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string PropertyReservationIdFK { get; set; }


        public int DiscountDefinitionIdFK { get; set; }

        [IgnoreCRUD()]
        [MaxLength(100)]
        [DataMember(IsColumn = false)]
        public string DiscountDefinitionName { get; set; }
        [DataMember(IsNullable = true)]
        public long SequenceNumber { get; set; }

        /// <summary>
        /// Loyalty points, the special amount or percent and the resulting discount amount are all
        /// nullable decimals, so any of them can be left NULL on a given row.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Nullable<decimal> LoyaltyPointsConsumed { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<decimal> SpecialDiscountAmountOrPercent { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<decimal> DiscountAmount { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<DateTime> CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<int> CreatedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.VarBinary, DbSize = 128, IsNullable = true)]
        public System.Byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public System.Nullable<Byte> RowVersion { get; set; }


        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.Binary, IsNullable = true)]
        public System.Byte[] Ora_Rowscn { get; set; }

        /// <summary>
        /// Account key and name are display values only, marked IgnoreCRUD and not a column, though
        /// they keep the 36 and 255 widths that SaleOrderOnDelivery uses for its stored account
        /// fields.
        /// </summary>
        [IgnoreCRUD()]
        [MaxLength(36)]
        [DataMember(IsColumn = false)]
        public string AccountIdFK { get; set; }

        [IgnoreCRUD()]
        [MaxLength(255)]
        [DataMember(IsColumn = false)]
        public string AccountName { get; set; }
    }
}
#endregion

/*
 * Maps one payment against a lay-by sale order onto a DAOBase row of SaleOrderOnLaybyPayments,
 * linked by the required SaleOrderOnLaybyIdFK. Description, payment date, payment mode and amount
 * are required. The start-of-day id, office, sales desk, comments, ledger link and audit fields
 * can be left empty. The payment mode, office, sales desk and creator names travel as IgnoreCRUD
 * values beside their ids.
 */
#region Auto Generated code
using System;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
	/// <summary>
	/// DataContract class for the Database table SaleOrderOnLaybyPayments
	/// </summary>
    [DataContract]
    [Table("SaleOrderOnLaybyPayments")]
    public class SaleOrderOnLaybyPayments : DAOBase
    {
        [Key()]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SaleOrderOnLaybyPaymentIdPK { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string SaleOrderOnLaybyIdFK { get; set; }


        /// <summary>
        /// Ansi (non-Unicode) text of up to 20 characters, stored as given.
        /// </summary>
        [MaxLength(20)]
        [DataMember(DbType = enDbDataType.Ansi, DbSize = 20, IsNullable = true)]
        public string StartEndOfDayId { get; set; }


        [MaxLength(100)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 100, IsNullable = false)]
        public string Description { get; set; }

        [DataMember(IsNullable = false)]
        public DateTime PaymentDate { get; set; }

        [DataMember(IsNullable = false)]
        public int PaymentMode { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string PaymentModeName { get; set; }

        /// <summary>
        /// Required decimal amount; this class enforces no sign or range on it.
        /// </summary>
        [DataMember(IsNullable = false)]
        public decimal Amount { get; set; }


        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int SalesDeskIdFK { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string SalesDeskName { get; set; }
        [MaxLength(1000)]
        [DataMember(DbType = ElteRio.DbClient.enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<DateTime> CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public Nullable<int> CreatedBy { get; set; }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string CreatedByName { get; set; }

        /// <summary>
        /// Optional GUID link held as a 36-character string, like the other GUID keys here.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string LedgerIdFK { get; set; }
    }
}
#endregion

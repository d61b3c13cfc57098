/*
 * Maps one row of the AccountingPaymentTypes table, a payment type keyed by an integer id, onto a
 * DAOBase entity for the ElteRio.DbClient data access framework. Besides names for display, each
 * row links to an account through a 36-character GUID string and carries a base type, a display
 * order and an integer disabled flag.
 */
using System;
using System.Data;
using ElteRio.DbClient;  // NOTE: 1. This is the data access framework.
using ElteRio.LinkedPOS;

namespace ElteRio.LinkedPOS.DbContext
{
    [ElteRio.DbClient.DataContract]
    [ElteRio.DbClient.Table("AccountingPaymentTypes")]  // NOTE: 2. This is the framework codegen.
    public class AccountingPaymentTypes : DAOBase
    {
        /// <summary>
        /// The sole primary key of the table; unlike the string columns, no DbType or size is given
        /// for it.
        /// </summary>
        [ElteRio.DbClient.Key]
        [ElteRio.DbClient.DataMember(IsPrimaryKey = true)]
        public Int32 PaymentTypeIdPK { get; set; }

        [ElteRio.DbClient.MaxLength(50)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
        public String PaymentTypeTextId { get; set; }

        [ElteRio.DbClient.MaxLength(255)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public String PaymentTypeName { get; set; }

        [ElteRio.DbClient.MaxLength(255)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public String PaymentTypeDisplayName { get; set; }

        [ElteRio.DbClient.MaxLength(255)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public String PaymentTypeDisplayName2 { get; set; }

        [ElteRio.DbClient.MaxLength(50)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 255, IsNullable = true)]
        public String PaymentTypeIconName { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 PaymentBaseType { get; set; }

        /// <summary>
        /// DataMemberGuid maps this as a GUID column held in .NET as a String; MaxLength 36 matches
        /// the hyphenated text form of a GUID, and the column may not be null.
        /// </summary>
        [ElteRio.DbClient.MaxLength(36)]
        [ElteRio.DbClient.DataMemberGuid(IsNullable = false)]
        public String AccountIdFK { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 DisplayOrder { get; set; }

        /// <summary>
        /// The disabled state is held as an Int32 rather than a Boolean, so callers compare it with
        /// numbers.
        /// </summary>
        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 Disabled { get; set; }
    }
}

/*
 * Maps the LSTPaymentPeriodTypes table in the same shape as the other small lookup tables: an
 * integer primary key, a nullable text id of up to 50 characters and two nullable name variants of
 * up to 100 characters each.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("LSTPaymentPeriodTypes")]
    public class LSTPaymentPeriodTypes : DAOBase
	{
        [Key]
        [DataMember(IsPrimaryKey = true)]
		public int PaymentPeriodTypeIdPK { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 50, IsNullable = true)]
		[MaxLength(50)]
        public string PaymentPeriodTypeTextId { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 100, IsNullable = true)]
		[MaxLength(100)]
        public string PaymentPeriodTypeName { get; set; }

        [DataMember(DbType = enDbDataType.CHAR, DbSize = 100, IsNullable = true)]
		[MaxLength(100)]
        public string PaymentPeriodTypeName2 { get; set; }
    }
}

/*
 * Maps the HeadOfficeTransactionStatus table: an int primary key, a 50-character text id and two
 * 100-character names. Its key has the same int type as
 * HeadOfficeTransactions.TransactionStatusIdFK.
 */
using System.Data;
using System.Xml.Serialization;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("HeadOfficeTransactionStatus")]
    public class HeadOfficeTransactionStatus : DAOBase
    {
        #region HeadOfficeTransactionStatus Schema

        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int TransactionStatusIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string TransactionStatusTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 100, IsNullable = true)]
        public string TransactionStatusName { get; set; }

        /// <summary>
        /// Same size as TransactionStatusName and also nullable, giving each status a second name
        /// column.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 100, IsNullable = true)]
        public string TransactionStatusName2 { get; set; }

        #endregion HeadOfficeTransactionStatus Schema
    }
}

/*
 * Describes one row of a quotation status lookup: an int key, a text id and two display names. It
 * maps to the table named "QutationStatus" in its Table attribute, which is spelled differently
 * from the class name. The attribute, not the class name, sets the table.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract, Table("QutationStatus")]
    public partial class QuotationStatus : DAOBase
    {
        [Key, DataMember(IsPrimaryKey = true)]
        public int QuotationStatusIdPK { get; set; }

        /// <summary>
        /// Nullable, unlike the text id in SaleOrderStatus.
        /// </summary>
        [MaxLength(50), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 50, IsNullable = true)]
        public string QuotationStatusTextId { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string QuotationStatusName { get; set; }

        [MaxLength(100), DataMember(DbType = DbClient.enDbDataType.NVARCHAR, DbSize = 100, IsNullable = true)]
        public string QuotationStatusName2 { get; set; }

        public QuotationStatus() { }
    }
}

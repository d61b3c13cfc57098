/*
 * Maps one row of the LSTOrderTypes lookup table, which gives each integer order type a text id
 * and two optional display names of up to 100 characters.
 */
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Data Class of the table "LSTOrderTypes"
    /// </summary>
    [DataContract]
    [Table("LSTOrderTypes")]
    public partial class LSTOrderTypes:DAOBase
    {
        /// <summary>
        /// Plain integer key; other tables are expected to refer to an order type by this value.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey=true)]
        public int OrderTypeIdPK { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 50, IsNullable = true)]
        public string OrderTypeTextId { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 100, IsNullable = true)]
        public string OrderTypeName { get; set; }
        /// <summary>
        /// A second name column with the same size as OrderTypeName, which allows an alternative
        /// label per order type.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 100, IsNullable = true)]
        public string OrderTypeName2 { get; set; }
    }
}

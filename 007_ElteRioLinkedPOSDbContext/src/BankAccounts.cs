/*
 * Maps a bank account record onto the BankAccounts table through attributes, one property per
 * column, keyed by a string declared with DataMemberGuid. Each text column states its size twice,
 * in MaxLength and in DbSize, and every sized text column is nullable. OfficeName and StatusName
 * are flagged IsColumn = false with IgnoreCRUDAttribute, which sets them apart from the mapped
 * columns, and each sits beside an int key.
 */
using System.Data;
using System.Xml.Serialization;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("BankAccounts")]
    public class BankAccounts : DAOBase
    {
        #region BankAccounts Schema

        /// <summary>
        /// The key is a string rather than a Guid value, marked as primary by DataMemberGuid.
        /// HeadOfficeTransactions.BankAccountIdFK uses the same string-and-DataMemberGuid form.
        /// </summary>
        [Key]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string BankAccountIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string IBAN { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string AccountTitle { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string BankName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string BranchCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string SWIFTCode { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 100, IsNullable = true)]
        public string BranchName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string BranchPhone { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 50, IsNullable = true)]
        public string BranchFax { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 100, IsNullable = true)]
        public string BranchEmail { get; set; }

        
        /// <summary>
        /// At 500 characters, only Comments is wider. MaxLength and DbSize must be changed together
        /// so that both limits stay equal.
        /// </summary>
        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 500, IsNullable = true)]
        public string BranchAddress { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string City { get; set; }
        
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 255, IsNullable = true)]
        public string StateOrProvince { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.nvarchar, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }

        /// <summary>
        /// A plain int marked IsNullable = true, so in C# an unassigned value reads as 0 rather
        /// than null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        /// <summary>
        /// Paired with OfficeIdFK, and the IsColumn = false flag keeps it outside the schema
        /// columns. StatusName follows the same pattern for StatusIdFK.
        /// </summary>
        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        [IgnoreCRUDAttribute]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }

        #endregion BankAccounts Schema
    }
}

/*
 * Describes one row of the UserStatus table as a DAOBase subclass: an integer key, a text
 * identifier, two names and a display order, each mapped through a DataMember attribute.
 */
using ElteRio.DbClient;
using System;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("UserStatus")]
    public class UserStatus: DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public Int32 UserStatusIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public String UserStatusTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public String UserStatusName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public String UserStatusName2 { get; set; }

        /// <summary>
        /// As an Int32 rather than Int32?, a new instance holds 0 until an order is set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 DisplayOrder { get; set; }

    }
}

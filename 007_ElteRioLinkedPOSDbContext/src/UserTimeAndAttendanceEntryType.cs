/*
 * Describes one row of the UserTimeAndAttendanceEntryType table as a DAOBase subclass: an integer
 * key, a text identifier, two names and a display order. The key is an Int32, the same type as
 * TimeAndAttEntryTypeIdFK on UserTimeAndAttendance.
 */
using ElteRio.DbClient;
using System;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("UserTimeAndAttendanceEntryType")]
    public class UserTimeAndAttendanceEntryType: DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public Int32 TimeAndAttEntryTypeIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public String TimeAndAttEntryTypeTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public String TimeAndAttEntryTypeName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public String TimeAndAttEntryTypeName2 { get; set; }

        /// <summary>
        /// As an Int32, this defaults to 0 on a new instance until it is assigned.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 DisplayOrder { get; set; }

    }
}

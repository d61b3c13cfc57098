/*
 * Describes one time-and-attendance record in the UserTimeAndAttendance table: a GUID-string key,
 * the profile, office and entry type it refers to, two required date-times and free-text comments.
 * Members marked IgnoreCRUD with IsColumn = false are declared as non-columns and carry values
 * beside the row, such as the office and entry type names.
 */
using ElteRio.DbClient;
using System;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("UserTimeAndAttendance")]
    public class UserTimeAndAttendance: DAOBase
    {
        /// <summary>
        /// 36 characters is the length of a GUID in its hyphenated text form: 32 hex digits plus 4
        /// hyphens.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public String TimeAndAttendanceIdPK { get; set; }

        [DataMember(IsNullable = false)]
        public DateTime SystemTimeStamp { get; set; }

        [DataMember(IsNullable = false)]
        public Int32 ProfileIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public String EmplymentNo { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public String FullName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public byte[] DefaultImage { get; set; }

        [DataMember(IsNullable = false)]
        public Int32 OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public String OfficeName { get; set; }

        [DataMember(IsNullable = false)]
        public Int32 TimeAndAttEntryTypeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public String TimeAndAttEntryTypeName { get; set; }

        [DataMember(IsNullable = false)]
        public DateTime EntryDateTime { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public String Comments { get; set; }

    }
}

/*
 * Maps one SystemJobInstances row: a GUID-string key, the required integer SystemJobIdFK, and
 * ExecutedOnDateTime, which is a non-nullable DateTime even though its column is declared
 * nullable.
 */
using System;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("SystemJobInstances")]
    public class SystemJobInstances : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string SystemJobInstanceIdPK { get; set; }

        [DataMember(IsNullable = false)]
        public Int32 SystemJobIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime ExecutedOnDateTime { get; set; }
    }
}

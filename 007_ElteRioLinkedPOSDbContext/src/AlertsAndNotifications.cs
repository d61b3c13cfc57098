using System;
using System.Data;
using ElteRio.DbClient;  // NOTE: 1. This is the data access framework.
using ElteRio.LinkedPOS;

namespace ElteRio.LinkedPOS.DbContext
{
    [ElteRio.DbClient.DataContract]
    [ElteRio.DbClient.Table("AlertsAndNotifications")]  // NOTE: 2. This is the framework codegen.
    public partial class AlertsAndNotifications : DAOBase
    {
        [ElteRio.DbClient.Key]
        [ElteRio.DbClient.DataMember(IsPrimaryKey = true)]
        public int AlertAndNotificationIdPK { get; set; }

        [ElteRio.DbClient.MaxLength(100)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public String AlertAndNotificationName { get; set; }

        [ElteRio.DbClient.MaxLength(100)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 100, IsNullable = true)]
        public String AlertAndNotificationName2 { get; set; }

        [ElteRio.DbClient.MaxLength(1000)]
        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARCHAR, DbSize = 1000, IsNullable = true)]
        public String AlertAndNotificationNotes { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 AlertAndNotificationType { get; set; }

        [ElteRio.DbClient.DataMember(DbType = ElteRio.DbClient.enDbDataType.VARBINARY, IsNullable = true)]
        public String AlertAndNotificationAttachment { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public DateTime DueDate { get; set; }

        /// <summary>
        /// Nullable, so null can mean the alert has not fired yet.
        /// </summary>
        [ElteRio.DbClient.DataMember(IsNullable = true)]
        public DateTime? LastAlertDate { get; set; }

        /// <summary>
        /// Nullable. Null and 0 are separate values here.
        /// </summary>
        [ElteRio.DbClient.DataMember(IsNullable = true)]
        public Int32? SnoozedForMinutes { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 IsSnoozed { get; set; }

        /// <summary>
        /// Text form of IsSnoozed for display. It is not stored, and setting it does not change the
        /// flag.
        /// </summary>
        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String Snoozed { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 IsDismissed { get; set; }

        /// <summary>
        /// Text form of IsDismissed for display. It is not stored.
        /// </summary>
        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String Dismissed { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = true)]
        public Int32 StatusIdFK { get; set; }

        /// <summary>
        /// The status, creator and modifier names are filled by whoever loads the record. They are
        /// never saved.
        /// </summary>
        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String StatusName { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public DateTime CreatedDate { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 CreatedBy { get; set; }

        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String CreatedByName { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public DateTime ModifiedDate { get; set; }

        [ElteRio.DbClient.DataMember(IsNullable = false)]
        public Int32 ModifiedBy { get; set; }

        [ElteRio.DbClient.IgnoreCRUD]
        [ElteRio.DbClient.DataMember(IsColumn = false)]
        // NOTE: This is the magic setting to mark your property as NotDbField.
        public String ModifiedByName { get; set; }
    }
}

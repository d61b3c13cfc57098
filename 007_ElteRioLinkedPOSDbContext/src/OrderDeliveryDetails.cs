/*
 * Maps one delivery of an order to the OrderDeliveryDetails table. Text GUID keys tie each record
 * to an order and to a delivery address. The record also holds optional courier assignment,
 * proof-of-delivery details (recipient, two witnesses and up to three evidence images) and
 * required audit fields. Its integer status key points at an OrderDeliveryStatus row, while the
 * status name rides along outside the column mapping.
 */
using System;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("OrderDeliveryDetails")]
    public partial class OrderDeliveryDetails : DAOBase
    {
        #region DataMembers

        /// <summary>
        /// GUID keys are stored as text capped at 36 characters, the length of a hyphenated GUID
        /// string.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string OrderDeliveryIdPK { get; set; }
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string OrderIdFK { get; set; }
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string OrderDeliveryAddressIdFK { get; set; }
        /// <summary>
        /// The courier is recorded three ways: this optional profile GUID, an optional integer id
        /// and an optional full name, so a delivery row can exist with no courier at all.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable=true)]
        public string DeliveredByUserProfileIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public int? DeliveredBy { get; set; }
        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 500, IsNullable = true)]
        public string DeliveredByFullName { get; set; }
        /// <summary>
        /// Both timestamps are nullable, so assignment and completion can each be left unset
        /// independently.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? AssignedAtDateTime { get; set; }
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize =100, IsNullable = true)]
        public string DeliveryOrderNumber { get; set; }
        [DataMember(IsNullable = true)]
        public DateTime? DeliveredAtDateTime { get; set; }
        /// <summary>
        /// Recipient and witness names are capped at 500 characters and identity numbers at 50,
        /// matching the declared VARCHAR sizes.
        /// </summary>
        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 500, IsNullable = true)]
        public string ReceivedByFullName { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
        public string ReceivedByIdentityNumber { get; set; }
        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 500, IsNullable = true)]
        public string Witness1FullName { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
        public string Witness1IdentityNumber { get; set; }
        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 500, IsNullable = true)]
        public string Witness2FullName { get; set; }
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 50, IsNullable = true)]
        public string Witness2IdentityNumber { get; set; }
        /// <summary>
        /// Raw image bytes are stored in a byte-array column, and each of the three slots may be
        /// null.
        /// </summary>
        [DataMember(DbType = enDbDataType.BYTEARRAY, IsNullable = true)]
        public byte[] EvidenceImage1 { get; set; }
        [DataMember(DbType = enDbDataType.BYTEARRAY, IsNullable = true)]
        public byte[] EvidenceImage2 { get; set; }
        [DataMember(DbType = enDbDataType.BYTEARRAY, IsNullable = true)]
        public byte[] EvidenceImage3 { get; set; }
        /// <summary>
        /// Required integer key matching OrderDeliveryStatus.OrderDeliveryStatusIdPK.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int OrderDeliveryStatusIdFK { get; set; }
        /// <summary>
        /// Marked as no column and ignored for CRUD, so this name is never saved with the record
        /// and only carries a value when other code sets it.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OrderDeliveryStatusName { get; set; }
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }
        /// <summary>
        /// Creator and last modifier are each recorded by id, name and time, and all six audit
        /// fields are required.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int CreatedBy { get; set; }
        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 500, IsNullable = false)]
        public string CreatedByFullName { get; set; }
        [DataMember(IsNullable = false)]
        public DateTime CreatedAtDateTime { get; set; }
        [DataMember(IsNullable = false)]
        public int ModifiedBy { get; set; }
        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.VARCHAR, DbSize = 500, IsNullable = false)]
        public string ModifiedByFullName { get; set; }
        [DataMember(IsNullable = false)]
        public DateTime ModifiedAtDateTime { get; set; }

        #endregion
    }
}

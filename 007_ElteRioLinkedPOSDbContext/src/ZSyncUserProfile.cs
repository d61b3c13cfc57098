/*
 * Describes one captured copy of a user profile in the ZSyncUserProfile table, implementing
 * ILinkedPOSDbEntity rather than deriving from DAOBase. The constructor stamps FetchedOn with the
 * local time of construction. FetchedOn and the GUID-string SyncRecordIdPK together form the key,
 * so one profile can be held several times under different fetch times. Around these sync members
 * sit contact details, a photograph, credential values with per-method allow flags, audit fields,
 * and RowCRC, RowVersion and Ora_Rowscn. EntityState, ExistingRow and UserStatusName are declared
 * as non-columns.
 */
using ElteRio.DbClient;
using System;
using System.Data;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;


namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("ZSyncUserProfile")]
    public class ZSyncUserProfile : ILinkedPOSDbEntity
    {
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32 EntityState { get; set; }

        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public String SyncRecordIdPK { get; set; }

        /// <summary>
        /// This is the second half of the composite key. The constructor fills it, so an instance
        /// reused for several saves keeps its first fetch time unless this is set again.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        [DataMember(IsNullable = false)]
        public Int32 SyncFlag { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 2, IsNullable = true)]
        public String LangISO { get; set; }

        /// <summary>
        /// Also a non-column Int32, so it starts at 0 on every new instance.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public Int32 ExistingRow { get; set; }

        /// <summary>
        /// Takes FetchedOn from DateTime.Now, which is local time, not UTC. Every other member
        /// keeps its default of null or 0 until assigned.
        /// </summary>
        public ZSyncUserProfile()
        {
            FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// This is a required column but not part of the key. SyncRecordIdPK and FetchedOn make
        /// each row distinct, so repeated rows for one ProfileIdPK are allowed.
        /// </summary>
        [DataMember(IsNullable = false)]
        public Int32 ProfileIdPK { get; set; }

        /// <summary>
        /// Uses the same 36-character GUID-string form as SyncRecordIdPK, but it is nullable and
        /// not a key.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public String ProfileGuid { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public String FullName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public String SignInId { get; set; }

        /// <summary>
        /// Sized at 4000 characters, the same size used for PinCode, MSRCode and EmployeeBarcode.
        /// </summary>
        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 4000, IsNullable = true)]
        public String UserPasword { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public String Email { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public String Phone { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public String Mobile { get; set; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
        public String PostalAddress { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public String City { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public String StateOrProvince { get; set; }

        /// <summary>
        /// Declared as AnsiString of size 2, the same as LangISO, while the other text columns use
        /// String.
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.AnsiString, DbSize = 2, IsNullable = true)]
        public String CountryISO { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 60, IsNullable = true)]
        public String ZipCode { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.String, DbSize = 255, IsNullable = true)]
        public String ReferredBy { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 1000, IsNullable = true)]
        public String Comments { get; set; }

        /// <summary>
        /// Photograph and the biometric byte arrays below are declared with the Image type and no
        /// DbSize, unlike RowCRC, which is a sized Binary.
        /// </summary>
        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] Photograph { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? DesignationIdFK { get; set; }

        /// <summary>
        /// A nullable foreign key whose type matches UserStatusIdPK on UserStatus. UserStatusName
        /// below is a non-column member kept beside it.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32? UserStatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public String UserStatusName { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// CreatedBy and ModifiedBy are plain Int32, so they read 0 when unset. The dates beside
        /// them are DateTime? and can be null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32 CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public Int32 ModifiedBy { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? DOB { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? DateOfEmplyment { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? Gender { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public String EmplymentNo { get; set; }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 4000, IsNullable = true)]
        public String PinCode { get; set; }

        /// <summary>
        /// Each credential value below is paired with an Int32? allow flag, so each login method
        /// holds either null or a number.
        /// </summary>
        [DataMember(IsNullable = true)]
        public Int32? PinCodeLoginAllowed { get; set; }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 4000, IsNullable = true)]
        public String MSRCode { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? MSRLoginAllowed { get; set; }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.String, DbSize = 4000, IsNullable = true)]
        public String EmployeeBarcode { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? BarcodeLoginAllowed { get; set; }

        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] FingerPrintData { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? FingerPrintLoginAllowed { get; set; }

        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] FingerVeinData { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? FingerVeinLoginAllowed { get; set; }

        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] RetinaScanData { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? RetinaScanLoginAllowed { get; set; }

        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] SAPIData { get; set; }

        [DataMember(IsNullable = true)]
        public Int32? SAPILoginAllowed { get; set; }

        /// <summary>
        /// RowCRC, RowVersion and Ora_Rowscn end the row: a 128-byte Binary, a nullable Byte, and a
        /// byte array marked both Timestamp and ConcurrencyCheck.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public Byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

    }
}

/*
 * Maps the UserProfile table: an int key, a nullable GUID string, contact and address fields,
 * audit members, and several data members each paired with an int? member named ...LoginAllowed.
 * Beyond the columns it carries Status, Roles, Offices and PaymentDefinitions, each flagged
 * IsColumn = false, IgnoreCRUD and IgnoreCaching, so they sit on the object without being declared
 * as table data. The constructor fills the three lists with empty instances, so code that loads
 * related rows can add to them at once. RowCRC, RowVersion and Ora_Rowscn close the column region
 * as in the other entities.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table( "UserProfile")]
    public partial class UserProfile : DAOBase
    {
		#region Table Columns

        /// <summary>
        /// Int key; UserOffices and UserProfileRoles each carry an int ProfileIdFK of the same type
        /// in their composite keys.
        /// </summary>
        [Key()]
        [DataMember(IsPrimaryKey = true)]
        public int ProfileIdPK
        {
            get;
            set;
        }

        /// <summary>
        /// GUID-flagged string up to 36 characters, separate from the int key and declared
        /// nullable, so a row can exist without one.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ProfileGuid
        {
            get;
            set;
        }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string FullName
        {
            get;
            set;
        }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string SignInId
        {
            get;
            set;
        }

        /// <summary>
        /// UserPasword, PinCode, MSRCode and EmployeeBarcode all get the same 4000-character
        /// NVarChar size.
        /// </summary>
        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string UserPasword
        {
            get;
            set;
        }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string Email
        {
            get;
            set;
        }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Phone
        {
            get;
            set;
        }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Mobile
        {
            get;
            set;
        }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 500, IsNullable = true)]
        public string PostalAddress
        {
            get;
            set;
        }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string City
        {
            get;
            set;
        }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string StateOrProvince
        {
            get;
            set;
        }

        /// <summary>
        /// Declared as fixed-length ANSI with size 2, unlike the NVarChar text members;
        /// MaxLength(2) caps it at two characters.
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.ANSIStringFixedLength, DbSize = 2, IsNullable = true)]
        public string CountryISO
        {
            get;
            set;
        }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 60, IsNullable = true)]
        public string ZipCode
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public int? GMTOffset
        {
            get;
            set;
        }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ReferredBy
        {
            get;
            set;
        }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        public string Comments
        {
            get;
            set;
        }

        /// <summary>
        /// Image DbType with no size, so unlike RowCRC the attributes put no byte limit on it;
        /// FingerPrintData, FingerVeinData, RetinaScanData, SAPIData and FaceImageData use the same
        /// declaration.
        /// </summary>
        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] Photograph
        {
            get;
            set;
        }

        /// <summary>
        /// An int? of the same type as UserDesignations.DesignationIdPK; null leaves it unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? DesignationIdFK
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public int? UserStatusIdFK
        {
            get;
            set;
        }

        /// <summary>
        /// Text that sits beside UserStatusIdFK but is flagged IsColumn = false and IgnoreCRUD;
        /// nothing in this class sets it.
        /// </summary>
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string UserStatusName
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedBy and ModifiedBy are plain int, so a new instance holds 0 rather than null
        /// despite IsNullable = true; the two dates beside them are DateTime?.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int CreatedBy
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public int ModifiedBy
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public DateTime? DOB
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public DateTime? DateOfEmplyment
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public int? Gender
        {
            get;
            set;
        }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string EmplymentNo
        {
            get;
            set;
        }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string PinCode
        {
            get;
            set;
        }
        /// <summary>
        /// Each ...LoginAllowed member is an int? following the data it names; this class sets no
        /// range, so any int or null is accepted.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? PinCodeLoginAllowed
        {
            get;
            set;
        }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string MSRCode
        {
            get;
            set;
        }
        [DataMember(IsNullable = true)]
        public int? MSRLoginAllowed
        {
            get;
            set;
        }

        [MaxLength(4000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 4000, IsNullable = true)]
        public string EmployeeBarcode
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public int? BarcodeLoginAllowed
        {
            get;
            set;
        }

        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] FingerPrintData
        {
            get;
            set;
        }
        [DataMember(IsNullable = true)]
        public int? FingerPrintLoginAllowed
        {
            get;
            set;
        }
        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] FingerVeinData
        {
            get;
            set;
        }
        [DataMember(IsNullable = true)]
        public int? FingerVeinLoginAllowed
        {
            get;
            set;
        }
        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] RetinaScanData
        {
            get;
            set;
        }
        [DataMember(IsNullable = true)]
        public int? RetinaScanLoginAllowed
        {
            get;
            set;
        }

        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] SAPIData
        {
            get;
            set;
        }
        [DataMember(IsNullable = true)]
        public int? SAPILoginAllowed
        {
            get;
            set;
        }

        [DataMember(DbType = enDbDataType.Image, IsNullable = true)]
        public byte[] FaceImageData
        {
            get;
            set;
        }
        [DataMember(IsNullable = true)]
        public int? FaceImageLoginAllowed
        {
            get;
            set;
        }

        /// <summary>
        /// Binary capped at 128 bytes by both MaxLength and DbSize, the only data blob here with a
        /// size.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC
        {
            get;
            set;
        }

        /// <summary>
        /// byte?, so it holds 0 to 255 or null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion
        {
            get;
            set;
        }
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Binary , IsNullable = true)]
        public byte[] Ora_Rowscn
        {
            get;
            set;
        }
        #endregion

        #region constructors
        /// <summary>
        /// Starts Roles, Offices and PaymentDefinitions as empty lists so a fresh instance needs no
        /// null check before Add; Status is left null, and the public setters can still replace any
        /// list with null later.
        /// </summary>
        public UserProfile()
        {
            Roles = new List<UserProfileRoles>();
            Offices = new List<UserOffices>();
            PaymentDefinitions = new List<UserPaymentDefinitions>();
        }
        #endregion

        /// <summary>
        /// A second status string besides UserStatusName, also outside the column set and
        /// additionally flagged IgnoreCaching.
        /// </summary>
        [MaxLength(100)]
        [IgnoreCaching()]
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string Status { get; set; }
        /// <summary>
        /// Holds UserProfileRoles rows, each a RoleIdFK and ProfileIdFK pair; MaxLength(100) sits
        /// on it as on the other non-column members.
        /// </summary>
        [MaxLength(100)]
        [IgnoreCaching()]
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public List<UserProfileRoles> Roles { get; set; }
        /// <summary>
        /// Holds UserOffices rows, each an OfficeIdFK and ProfileIdFK pair.
        /// </summary>
        [MaxLength(100)]
        [IgnoreCaching()]
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public List<UserOffices> Offices { get; set; }
        /// <summary>
        /// Holds UserPaymentDefinitions instances, flagged like Roles and Offices.
        /// </summary>
        [MaxLength(100)]
        [IgnoreCaching()]
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public List<UserPaymentDefinitions> PaymentDefinitions { get; set; }
    }
}

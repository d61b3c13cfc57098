/*
 * Maps one row of the BranchAccounts table to a DAOBase object used with ElteRio.DbClient. Each
 * stored property carries a DataMember or DataMemberGuid attribute that gives its database type,
 * size and nullability, and each string property repeats that size in MaxLength. Properties marked
 * IgnoreCRUD with IsColumn = false, such as OfficeName, CountryName and AccountStatusName, sit
 * beside the id columns but are flagged as not being columns. The constructor presets three byte
 * flags, so every new instance starts from the same values before a caller fills it.
 */
using System;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract]
    [Table("BranchAccounts")]

    public class BranchAccounts : DAOBase
    {
        /// <summary>
        /// First half of a two-property key. Both this and AccountTypeIdFK carry Key and
        /// IsPrimaryKey, so a row is located by the pair, and two rows may share an AccountIdPK if
        /// their AccountTypeIdFK differs. Length 36 fits a Guid's text form: 32 hex digits plus 4
        /// hyphens.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string AccountIdPK { get; set; }





        /// <summary>
        /// Second key property. As an int it reads 0 if never assigned, so it must be set before
        /// the pair can identify a row.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public int AccountTypeIdFK { get; set; }


        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string LinkedAccountIdFK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string AccountNumber { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string AccountCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string AccountTextId { get; set; }



        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string AccountName { get; set; }
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string ProfileId { get; set; }


        /// <summary>
        /// This column is declared IsNullable, but the property is a long, so an unset value reads
        /// as 0 in memory, not null. The same holds for the int and byte columns below that are
        /// marked IsNullable.
        /// </summary>
        [DataMember(DbType = enDbDataType.Number, IsNullable = true)]
        public long RegistrationNumber { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int SubHeadIdFK { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int OfficeIdFK { get; set; }



        /// <summary>
        /// Not a column: IsColumn = false and IgnoreCRUD keep this string apart from the stored
        /// fields, unlike OfficeIdFK above, which is a mapped Integer column.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
        /// <summary>
        /// Fixed-width Char(2), so a stored value is always two characters, and MaxLength(2) states
        /// the same limit.
        /// </summary>
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.Char, DbSize = 2, IsNullable = true)]
        public string CountryISOFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string CountryName { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int AccountStatusIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountStatusName { get; set; }

        [MaxLength(150)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 150, IsNullable = true)]
        public string Email { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Phone { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Mobile { get; set; }


        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string Fax { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int GenderIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string GenderName { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string AccountTypeName { get; set; }


        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string ContactPersonName { get; set; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 500, IsNullable = true)]
        public string PostalAddress { get; set; }


        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string City { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string StateOrProvince { get; set; }

        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.Char, DbSize = 2, IsNullable = true)]
        public string LangauageISO { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int IdentityTypeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string IdentityTypeName { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string IdentityNumber { get; set; }


        /// <summary>
        /// Unlike CreatedDate, this DateTime is nullable in code, so an absent expiry stays null.
        /// </summary>
        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? IdentityExpiry { get; set; }


        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 255, IsNullable = true)]
        public string BusinessName { get; set; }


        /// <summary>
        /// Opening credit and opening debit are kept as two separate nullable decimals rather than
        /// one signed amount, so either one can be absent.
        /// </summary>
        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal? OpeningCR { get; set; }


        [DataMember(DbType = enDbDataType.Decimal, IsNullable = true)]
        public decimal? OpeningDR { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string ZipCode { get; set; }

        [DataMember(DbType = enDbDataType.VarBinary, IsNullable = true)]
        public byte[] Photograph { get; set; }

        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 1000, IsNullable = true)]
        public string Comments { get; set; }


        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
        public byte? Rating { get; set; }

        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
        public byte BadgeIdFK { get; set; }
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string BadgeName { get; set; }
        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
        public byte EffectsBalanceSheet { get; set; }

        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]      
        public byte Visible { get; set; }

        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
        public byte Editable { get; set; }


        /// <summary>
        /// CreatedDate is a plain DateTime, so an unset value is DateTime.MinValue. CreatedBy,
        /// ModifiedDate and ModifiedBy are nullable and stay null until assigned.
        /// </summary>
        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime CreatedDate { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int? CreatedBy { get; set; }


        [DataMember(DbType = enDbDataType.DateTime, IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(DbType = enDbDataType.Integer, IsNullable = true)]
        public int? ModifiedBy { get; set; }

        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Binary, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }


        [DataMember(DbType = enDbDataType.Byte, IsNullable = true)]
        public byte? RowVersion { get; set; }


        /// <summary>
        /// This is the only property with Timestamp and ConcurrencyCheck, mapped as a nullable
        /// BLOB. RowVersion above carries neither attribute.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.BLOB, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }


        /// <summary>
        /// Presets the byte flags. Visible and Editable get 0, the same as a byte's default, and
        /// EffectsBalanceSheet gets 1, so a new account holds 1 there unless the caller changes it
        /// before saving.
        /// </summary>
        public BranchAccounts()
        {

            this.EffectsBalanceSheet = 1;
            this.Visible = 0;
            this.Editable = 0;
        }

    }
}

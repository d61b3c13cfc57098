/*
 * Maps twelve lookup tables to DAOBase classes, and the data layer reads each class's table shape
 * from its attributes. Each class names its table with [Table] and marks one int property as the
 * key with both [Key] and IsPrimaryKey. Every string column pairs [MaxLength] with an equal
 * DbSize, so the length limit and the declared column width agree. Many classes repeat the same
 * set of columns: a short text code, a name and a second name, status and office foreign keys,
 * audit stamps, a binary RowCRC, a one-byte RowVersion and a row-version concurrency token.
 * Properties marked IsColumn = false hold display text next to a foreign key and are kept out of
 * persistence.
 */
using System;
using ElteRio.DbClient;


namespace ElteRio.LinkedPOS.DbContext
{
    #region DiscountCouponApplyFrequency
    /// <summary>
    /// Coupon apply-frequency rows carry the code, the two names, the status and office keys and
    /// the two version fields, but no audit dates or RowCRC.
    /// </summary>
    [DataContract]
    [Table("DiscountCouponApplyFrequency")]
    public class DiscountCouponApplyFrequency : DAOBase
    {
        /// <summary>
        /// The key is a plain int, so a newly constructed instance holds 0 here until it is
        /// assigned or filled from a read.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int ApplyFrequencyIdPK { get; set; }


        /// <summary>
        /// Both attributes cap this code at 50, so a 60-character value exceeds the declared size;
        /// widening the column means changing MaxLength and DbSize together.
        /// </summary>
        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string ApplyFrequencyTextId { get; set; }


        /// <summary>
        /// The 100 in MaxLength and the 100 in DbSize must stay equal, or validation and the column
        /// width disagree.
        /// </summary>
        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string ApplyFrequencyName { get; set; }


        /// <summary>
        /// This second name has the same 100-character limit as ApplyFrequencyName, and either name
        /// may be null.
        /// </summary>
        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string ApplyFrequencyName2 { get; set; }


        /// <summary>
        /// The status key is nullable, so null records "no status" as a separate case from 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }

        /// <summary>
        /// byte? limits this field to null or 0 through 255, and it has no concurrency attributes,
        /// unlike Ora_Rowscn below.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }


        /// <summary>
        /// [Timestamp] and [ConcurrencyCheck] make this ROWVERSION-typed array the concurrency
        /// token that an update is checked against, so carry the value unchanged from the read to
        /// the write rather than setting it by hand.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(IsNullable = true, DbType = enDbDataType.ROWVERSION)]
        public byte[] Ora_Rowscn { get; set; }
    }
    #endregion

    #region LSTAppliesTo
    /// <summary>
    /// Lookup of what an entry applies to, with status and office keys, their display names, full
    /// audit stamps and the version columns.
    /// </summary>
    [DataContract]
    [Table("LSTAppliesTo")]
    public class LSTAppliesTo : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int AppliesToIdPK { get; set; }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string AppliesToTextId { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string AppliesToName { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string AppliesToName2 { get; set; }


        /// <summary>
        /// A nullable int with no range or foreign-key attribute, so any int or null is accepted.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? AppliesToEntity { get; set; }


        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        /// <summary>
        /// IsColumn = false and [IgnoreCRUD] keep this property out of the table and out of writes.
        /// It only carries text beside StatusIdFK, so setting it never changes the stored status.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }


        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }

        /// <summary>
        /// This is display-only text for OfficeIdFK, and like StatusName it is not persisted.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }


        /// <summary>
        /// CreatedDate and CreatedBy are separate nullable columns, so a row can have either one
        /// without the other.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }


        /// <summary>
        /// ModifiedDate and ModifiedBy are nullable, so a row that has never been modified can
        /// leave both null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }


        /// <summary>
        /// The binary column is sized 128 in both attributes, so an array longer than 128 bytes
        /// exceeds the declared size.
        /// </summary>
        [MaxLength(128)]
        [DataMember(IsNullable = true, DbSize = 128, DbType = enDbDataType.BINARY)]
        public byte[] RowCRC { get; set; }


        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }


        /// <summary>
        /// This is the concurrency token for this table, and it works the same way as the one on
        /// DiscountCouponApplyFrequency.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(IsNullable = true, DbType = enDbDataType.ROWVERSION)]
        public byte[] Ora_Rowscn { get; set; }
    }
    #endregion

    #region LSTBadges
    [DataContract]
    [Table("LSTBadges")]
    public partial class LSTBadges : DAOBase
    {
        /// <summary>
        /// Badges have only a key, a code and two names, with no status, office, audit or version
        /// columns. Because the class is partial, other declarations of it can add members.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int BadgeIdPK { get; set; }


        /// <summary>
        /// The text code is capped at 50 characters, and MaxLength and DbSize must match.
        /// </summary>
        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string BadgeTextId { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string BadgeName { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string BadgeName2 { get; set; }
    }
    #endregion

    #region LSTBusinessSectors
    /// <summary>
    /// Business sector rows have names up to 300 characters, wider than the 100 used by most
    /// lookups here.
    /// </summary>
    [DataContract]
    [Table("LSTBusinessSectors")]
    public class LSTBusinessSectors : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int BusinessSectorIdPK { get; set; }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string BusinessSectorTextId { get; set; }


        /// <summary>
        /// MaxLength and DbSize both say 300, so the two must be changed together.
        /// </summary>
        [MaxLength(300)]
        [DataMember(IsNullable = true, DbSize = 300, DbType = enDbDataType.NVARCHAR)]
        public string BusinessSectorName { get; set; }


        [MaxLength(300)]
        [DataMember(IsNullable = true, DbSize = 300, DbType = enDbDataType.NVARCHAR)]
        public string BusinessSectorName2 { get; set; }


        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }


        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }


        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }


        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }


        [MaxLength(128)]
        [DataMember(IsNullable = true, DbSize = 128, DbType = enDbDataType.BINARY)]
        public byte[] RowCRC { get; set; }


        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }


        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(IsNullable = true, DbType = enDbDataType.ROWVERSION)]
        public byte[] Ora_Rowscn { get; set; }
    }
    #endregion

    #region LSTBusinessTypes
    /// <summary>
    /// Each business type has a sector key, names up to 255 characters, status and office keys,
    /// audit stamps and the version columns.
    /// </summary>
    [DataContract]
    [Table("LSTBusinessTypes")]
    public class LSTBusinessTypes : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int BusinessTypeIdPK { get; set; }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string BusinessTypeTextId { get; set; }


        [MaxLength(255)]
        [DataMember(IsNullable = true, DbSize = 255, DbType = enDbDataType.NVARCHAR)]
        public string BusinessTypeName { get; set; }


        [MaxLength(255)]
        [DataMember(IsNullable = true, DbSize = 255, DbType = enDbDataType.NVARCHAR)]
        public string BusinessTypeName2 { get; set; }


        /// <summary>
        /// The sector key is declared int, not int?, so a type with no sector assigned holds 0
        /// rather than null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int BusinessSectorIdFK { get; set; }


        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }


        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }


        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }


        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }


        [MaxLength(128)]
        [DataMember(IsNullable = true, DbSize = 128, DbType = enDbDataType.BINARY)]
        public byte[] RowCRC { get; set; }


        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }


        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(IsNullable = true, DbType = enDbDataType.ROWVERSION)]
        public byte[] Ora_Rowscn { get; set; }
    }
    #endregion

    #region LSTConditions
    /// <summary>
    /// Conditions carry a code, names, AppliesToEntity, audit stamps and version columns, but no
    /// status or office keys.
    /// </summary>
    [DataContract]
    [Table("LSTConditions")]
    public class LSTConditions : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int ConditionIdPK { get; set; }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string ConditionTextId { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string ConditionName { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string ConditionName2 { get; set; }


        /// <summary>
        /// The type matches LSTAppliesTo.AppliesToEntity (nullable int), and no attribute here
        /// links the two.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? AppliesToEntity { get; set; }


        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }


        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }


        [MaxLength(128)]
        [DataMember(IsNullable = true, DbSize = 128, DbType = enDbDataType.BINARY)]
        public byte[] RowCRC { get; set; }


        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }


        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(IsNullable = true, DbType = enDbDataType.ROWVERSION)]
        public byte[] Ora_Rowscn { get; set; }
    }
    #endregion

    #region LSTDiscountTypes
    /// <summary>
    /// Discount types have a separate DiscountType value beside the key, plus status and office
    /// with display names, but no audit or version columns.
    /// </summary>
    [DataContract]
    [Table("LSTDiscountTypes")]
    public class LSTDiscountTypes : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int DiscountTypeIdPK { get; set; }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string DiscountTypeTextId { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string DiscountTypeName { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string DiscountTypeName2 { get; set; }


        /// <summary>
        /// This value is independent of DiscountTypeIdPK and nullable, and nothing here limits its
        /// range.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? DiscountType { get; set; }


        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        /// <summary>
        /// StatusName is not a column and is excluded from CRUD, so it is read-side display text
        /// only.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }


        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
    }
    #endregion

    #region LSTGender
    /// <summary>
    /// Gender rows hold only a key, a code and two names.
    /// </summary>
    [DataContract]
    [Table("LSTGender")]
    public class LSTGender : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int GenderIdPK { get; set; }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string GenderTextId { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string GenderName { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string GenderName2 { get; set; }
    }
    #endregion

    #region LSTGiftVoucherTypes
    /// <summary>
    /// Gift voucher types have the same columns as discount types, with GiftVoucherType in place of
    /// DiscountType.
    /// </summary>
    [DataContract]
    [Table("LSTGiftVoucherTypes")]
    public class LSTGiftVoucherTypes : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int GiftVoucherTypeIdPK { get; set; }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string GiftVoucherTypeTextId { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string GiftVoucherTypeName { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string GiftVoucherTypeName2 { get; set; }


        /// <summary>
        /// A nullable int kept apart from the key, with no range limit here.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? GiftVoucherType { get; set; }

        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        /// <summary>
        /// The name is populated separately from the stored StatusIdFK and never written back.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }


        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
    }
    #endregion

    #region LSTGroups
    /// <summary>
    /// Groups have a code, two names, status and office keys, and display names that are not
    /// persisted.
    /// </summary>
    [DataContract]
    [Table("LSTGroups")]
    public class LSTGroups : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int GroupIdPK { get; set; }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string GroupTextId { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string GroupName { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string GroupName2 { get; set; }


        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }


        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }
    }
    #endregion

    #region LSTIdentityTypes
    [DataContract]
    [Table("LSTIdentityTypes")]
    public partial class LSTIdentityTypes : DAOBase
    {
        /// <summary>
        /// Identity types are declared partial. Unlike most classes here, their status and office
        /// keys are plain ints.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int IdentityTypeIdPK { get; set;  }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string IdentityTypeTextId { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string IdentityTypeName { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string IdentityTypeName2 { get; set; }


        /// <summary>
        /// Because this is int, an identity type always carries a status value, and it is 0 when
        /// unset.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }


        /// <summary>
        /// The office key is a plain int too, so a missing office shows up as 0, not null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }


        /// <summary>
        /// The audit stamps stay nullable even though the two keys above are not.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }


        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }


        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }


        [MaxLength(128)]
        [DataMember(IsNullable = true, DbSize = 128, DbType = enDbDataType.BINARY)]
        public byte[] RowCRC { get; set; }


        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }


        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(IsNullable = true, DbType = enDbDataType.ROWVERSION)]
        public byte[] Ora_Rowscn { get; set; }
    }
    #endregion

    #region ItemBrands
    [DataContract]
    [Table("ItemBrands")]
    public partial class ItemBrands : DAOBase
    {
        /// <summary>
        /// Brands are declared partial, with non-nullable status and office keys, RowCRC and the
        /// version columns, but no audit stamps.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int BrandIdPK { get; set; }


        [MaxLength(50)]
        [DataMember(IsNullable = true, DbSize = 50, DbType = enDbDataType.NVARCHAR)]
        public string BrandTextId { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string BrandName { get; set; }


        [MaxLength(100)]
        [DataMember(IsNullable = true, DbSize = 100, DbType = enDbDataType.NVARCHAR)]
        public string BrandName2 { get; set; }


        /// <summary>
        /// Because StatusIdFK is int, a brand without a status holds 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }


        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        /// <summary>
        /// OfficeName is kept out of columns and writes, so changing it leaves OfficeIdFK
        /// untouched.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }


        /// <summary>
        /// The limit is 128 bytes, the same as the RowCRC columns of the other tables.
        /// </summary>
        [MaxLength(128)]
        [DataMember(IsNullable = true, DbSize = 128, DbType = enDbDataType.BINARY)]
        public byte[] RowCRC { get; set; }


        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }


        /// <summary>
        /// This concurrency token works the same way as the others: it is read with the row and
        /// must be left unchanged until the update.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(IsNullable = true, DbType = enDbDataType.ROWVERSION)]
        public byte[] Ora_Rowscn { get; set; }
    }
    #endregion
}

/*
 * Maps a set of lookup tables and order-related tables to record classes, one class per table
 * named in its Table attribute, each deriving from DAOBase. Properties carry attributes for key
 * membership, maximum length and a DbType, DbSize and nullability description, and the MaxLength
 * and DbSize values match on every string that has both. Several classes pair a stored foreign-key
 * id with a name property flagged IsColumn = false and IgnoreCRUD, which sits beside the row
 * without being described as a stored column. Only LSTLanguageText sets values in its
 * constructors: the parameterless one fills defaults, and the overload chains to it and then
 * replaces just the language code.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{

    #region LSTLanguages

    /// <summary>
    /// Language lookup row keyed by a two-character code, with optional three- and eight-character
    /// code forms, a numeric culture code and two name columns.
    /// </summary>
    [DataContract]
    [Table("LSTLanguages")]
    public class LSTLanguages : DAOBase
    {
        /// <summary>
        /// The single key column; its length 2 appears in both MaxLength and DbSize, so a resize
        /// has to change both.
        /// </summary>
        [Key]
        [IgnoreCase]
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.String, DbSize = 2, IsPrimaryKey = true)]
        public string LanguageISO2 { get; set; }

        [IgnoreCase]
        [MaxLength(3)]
        [DataMember(DbType = enDbDataType.String, DbSize = 3, IsNullable = true)]
        public string LanguageISO3 { get; set; }

        [IgnoreCase]
        [MaxLength(8)]
        [DataMember(DbType = enDbDataType.String, DbSize = 8, IsNullable = true)]
        public string LanguageISO8 { get; set; }

        /// <summary>
        /// Marked nullable, but the property is a plain int, so a row with no value set holds 0
        /// rather than null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int LangCultureNumericCode { get; set; }

        /// <summary>
        /// Same 50-character width as LSTLanguageText.TextId.
        /// </summary>
        [IgnoreCase]
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string LangTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string LangName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string LangName2 { get; set; }

        /// <summary>
        /// RTL and IsDefault are stored as plain bytes, not bool or byte?, so an unset value is 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte RTL { get; set; }

        [DataMember(IsNullable = true)]
        public byte IsDefault { get; set; }


        /// <summary>
        /// Sets nothing, so strings start as null and numbers as 0, unlike LSTLanguageText's
        /// constructor.
        /// </summary>
        public LSTLanguages()
        {
        }

    }

    #endregion

    #region LSTLanguageText

    /// <summary>
    /// Text entries identified by a four-part key of language, text id, entry source and office, so
    /// one TextId can hold a separate LangText for each combination of the other three.
    /// </summary>
    [DataContract]
    [Table("LSTLanguageText")]
    public class LSTLanguageText : DAOBase
    {
        /// <summary>
        /// Two characters wide, matching LSTLanguages.LanguageISO2.
        /// </summary>
        [Key]
        [IgnoreCase]
        [MaxLength(2)]
        [DataMember(DbType = enDbDataType.String, DbSize = 2, IsPrimaryKey = true)]
        public string LangauageISO { get; set; }

        [Key]
        [IgnoreCase]
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsPrimaryKey = true)]
        public string TextId { get; set; }

        /// <summary>
        /// Integer key part; the parameterless constructor starts it at 0.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int EntrySourceId { get; set; }

        /// <summary>
        /// Fourth key part; the parameterless constructor starts it at -1 rather than 0.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int OfficeIdFK { get; set; }

        /// <summary>
        /// Language name kept beside the row and flagged IsColumn = false, unlike the stored
        /// LangauageISO it sits next to.
        /// </summary>
        [DataMember(IsColumn = false)]
        [IgnoreCRUD]
        public string LangauageName { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        /// <summary>
        /// The only column in this class declared IsNullable = false; the constructor sets it to an
        /// empty string, so a new object does not carry null here.
        /// </summary>
        [IgnoreCase]
        [MaxLength(1000)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 1000, IsNullable = false)]
        public string LangText { get; set; }

        [DataMember(IsNullable = true)]
        public byte Editable { get; set; }

        /// <summary>
        /// Fills every key part and both strings so a new entry starts complete: LangauageISO "EN",
        /// OfficeIdFK -1, EntrySourceId 0, Editable 1, TextId and LangText empty.
        /// </summary>
        public LSTLanguageText()
        {
            LangauageISO = "EN";
            OfficeIdFK = -1;
            EntrySourceId = 0;
            Editable = 1;
            TextId = "";
            LangText = "";
        }

        /// <summary>
        /// Chaining to this() runs all defaults first; for example new LSTLanguageText("FR") ends
        /// with LangauageISO "FR" while OfficeIdFK stays -1 and Editable stays 1.
        /// </summary>
        public LSTLanguageText(string _LangauageISO) : this()
        {
            this.LangauageISO = _LangauageISO;
        }


    }

    #endregion


    #region AccountingMainHeads

    /// <summary>
    /// Main accounting head keyed by an int, with optional code, text id and a name of up to 255
    /// characters.
    /// </summary>
    [DataContract]
    [Table("AccountingMainHeads")]
    public class AccountingMainHeads : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int MainHeadIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string MainHeadCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string MainHeadTextId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 255, IsNullable = true)]
        public string MainHeadName { get; set; }

    }

    #endregion

    #region ItemManufacturers

    [DataContract]
    [Table("ItemManufacturers")]
    public partial class ItemManufacturers : DAOBase
    {
        /// <summary>
        /// Integer key of the manufacturer row.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int ManufacturerIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string ManufacturerTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string ManufacturerName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string ManufacturerName2 { get; set; }

        /// <summary>
        /// Declared nullable, but it is a plain int, unlike the int? StatusIdFK of LSTOfficeTypes
        /// and LSTTaxTypes, so an unset status reads as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        /// <summary>
        /// Status name flagged IsColumn = false and IgnoreCRUD, set apart from the stored
        /// StatusIdFK.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }

        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        /// <summary>
        /// Office name flagged IsColumn = false and IgnoreCRUD, set apart from the stored
        /// OfficeIdFK.
        /// </summary>
        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        /// <summary>
        /// A byte array of at most 128 bytes, described with DbType Json.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Json, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        /// <summary>
        /// A nullable single byte, so it can hold only 0 to 255 or null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Flagged both Timestamp and ConcurrencyCheck as well as DbType Timestamp; the same
        /// three-attribute pattern appears on LSTUnitOfMeasure.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

    }

    #endregion

    #region LSTOfficeTypes

    [DataContract]
    [Table("LSTOfficeTypes")]
    public partial class LSTOfficeTypes : DAOBase
    {
        /// <summary>
        /// Integer key of the office type row.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int OfficeTypeIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string OfficeTypeTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string OfficeTypeName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string OfficeTypeName2 { get; set; }

        /// <summary>
        /// Nullable int, so an office type can exist with no status value.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }

    }

    #endregion

    #region OrderTransitionStatus

    [DataContract]
    [Table("OrderTransitionStatus")]
    public class OrderTransitionStatus : DAOBase
    {
        /// <summary>
        /// Integer key of the order transition status lookup; the row also carries a text id and
        /// two names.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int OrderTransitionStatusIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string OrderTransitionStatusTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string OrderTransitionStatusName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string OrderTransitionStatusName2 { get; set; }

    }

    #endregion

    #region OrderDecisions

    [DataContract]
    [Table("OrderDecisions")]
    public class OrderDecisions : DAOBase
    {
        /// <summary>
        /// Integer key of the order decision lookup; same layout as OrderTransitionStatus.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int OrderDecisionIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string OrderDecisionTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string OrderDecisionName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string OrderDecisionName2 { get; set; }

    }

    #endregion

    #region LSTStatus

    [DataContract]
    [Table("LSTStatus")]
    public partial class LSTStatus : DAOBase
    {
        /// <summary>
        /// Integer key of the status row.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int StatusIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string StatusTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string StatusName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string StatusName2 { get; set; }

        /// <summary>
        /// The one column here declared IsNullable = false, so every status row must carry an
        /// entity type value.
        /// </summary>
        [DataMember(IsNullable = false)]
        public int StatusEntityType { get; set; }

    }

    #endregion

    #region AccountStatus

    [DataContract]
    [Table("AccountStatus")]
    public partial class AccountStatus : DAOBase
    {
        /// <summary>
        /// Integer key of the account status lookup, followed by a text id and two names.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int AccountStatusIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string AccountStatusTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string AccountStatusName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string AccountStatusName2 { get; set; }

    }

    #endregion

    #region AccountingSubHeads

    [DataContract]
    [Table("AccountingSubHeads")]
    public class AccountingSubHeads : DAOBase
    {
        /// <summary>
        /// Integer key of the sub head row.
        /// </summary>
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int SubHeadIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string SubHeadCode { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string SubHeadTextId { get; set; }

        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 255, IsNullable = true)]
        public string SubHeadName { get; set; }

        /// <summary>
        /// Nullable int named after AccountingMainHeads.MainHeadIdPK; nothing in this class
        /// enforces a link, and a sub head can be stored without one.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? MainHeadIdFK { get; set; }

    }

    #endregion

    #region LSTTaxTypes

    [DataContract]
    [Table("LSTTaxTypes")]
    public class LSTTaxTypes : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int TaxTypeIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string TaxTypeTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string TaxTypeName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string TaxTypeName2 { get; set; }

        /// <summary>
        /// A separate nullable int from the TaxTypeIdPK key, so several rows may share one TaxType
        /// value.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? TaxType { get; set; }

        [DataMember(IsNullable = true)]
        public int? StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }

        /// <summary>
        /// Nullable here, unlike the plain int OfficeIdFK on ItemManufacturers and
        /// LSTUnitOfMeasure.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int? OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

    }

    #endregion

    #region LSTUnitOfMeasure

    [DataContract]
    [Table("LSTUnitOfMeasure")]
    public partial class LSTUnitOfMeasure : DAOBase
    {
        [Key]
        [DataMember(IsPrimaryKey = true)]
        public int UnitOfMeasureIdPK { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 50, IsNullable = true)]
        public string UnitOfMeasureTextId { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string UnitOfMeasureName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 100, IsNullable = true)]
        public string UnitOfMeasureName2 { get; set; }

        /// <summary>
        /// Plain int marked nullable, as on ItemManufacturers, so an unset status reads as 0.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int StatusIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string StatusName { get; set; }

        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD]
        [DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        /// <summary>
        /// The four creation and modification fields are all nullable, so a row can be stored
        /// before any of them is set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Same 128-byte array with DbType Json as on ItemManufacturers.
        /// </summary>
        [MaxLength(128)]
        [DataMember(DbType = enDbDataType.Json, DbSize = 128, IsNullable = true)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(DbType = enDbDataType.Timestamp, IsNullable = true)]
        public byte[] Ora_Rowscn { get; set; }

    }

    #endregion

    #region OrderComments

    /// <summary>
    /// Comment rows keyed by a GUID string rather than an int.
    /// </summary>
    [DataContract]
    [Table("OrderComments")]
    public class OrderComments : DAOBase
    {
        /// <summary>
        /// 36 characters fits a GUID written as 32 hex digits plus 4 hyphens.
        /// </summary>
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string CommentGlobalUniqueId { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string OrderGlobalUniqueId { get; set; } // This is FK from Master Table - ORders(Sales, Purchase) 

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string CommentOwnerGlobalUniqueId { get; set; } // this GuidId is taken from TRNItemMasterDetails.RecordGlobalUniqueId (to identify which comment added for the item in the Order)

        /// <summary>
        /// Up to 10 characters with DbType voc2String, wider than the 2-character language keys
        /// above.
        /// </summary>
        [MaxLength(10)]
        [DataMember(DbType = enDbDataType.voc2String, DbSize = 10, IsNullable = true)]
        public string CommentByLanguageISO { get; set; }

        /*****************************************************/
        //Order Created by Consumer App
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string CommentByLicenseId { get; set; }

        /// <summary>
        /// Business name of up to 255 characters stored beside the license id.
        /// </summary>
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 255, IsNullable = true)]
        public string CommentByBusinessName { get; set; }

        [MaxLength(36)]
        [DataMemberGuid(IsNullable = true)]
        public string CommentByUserId { get; set; }

        /// <summary>
        /// User name of up to 255 characters stored beside the user id.
        /// </summary>
        [MaxLength(255)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 255, IsNullable = true)]
        public string CommentByUserName { get; set; }
        /*****************************************************/

        [DataMember(DbType = enDbDataType.ClobString, IsNullable = true)]
        public string CommentsText { get; set; }

        /// <summary>
        /// Plain decimal marked nullable, so an unset value reads as 0; it is kept beside the
        /// nullable DateTime below.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal CommentCreatedOnCTime { get; set; }

        /// <summary>
        /// Nullable DateTime, so a comment can be stored with only the decimal time set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CommentCreatedOnDateTime { get; set; }

    }

    #endregion

    #region OrderExpenses

    /// <summary>
    /// Expense lines keyed by their own GUID string and tied to an order by OrderGlobalUniqueId.
    /// </summary>
    [DataContract]
    [Table("OrderExpenses")]
    public class OrderExpenses : DAOBase
    {
        [Key]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string OrderExpenseGlobalUniqueId { get; set; }

        /// <summary>
        /// Declared IsNullable = false here, while the matching column on OrderComments is
        /// nullable, so every expense row has to name its order.
        /// </summary>
        [MaxLength(36)]
        [DataMemberGuid(IsNullable = false)]
        public string OrderGlobalUniqueId { get; set; } // This is FK from Master Table - ORders(Purchase, Purchase) 

        [MaxLength(10)]
        [DataMember(DbType = enDbDataType.voc2String, DbSize = 10, IsNullable = true)]
        public string LanguageISO { get; set; }

        /// <summary>
        /// Description of up to 2000 characters.
        /// </summary>
        [MaxLength(2000)]
        [DataMember(DbType = enDbDataType.voc3String, DbSize = 2000, IsNullable = true)]
        public string ExpenseDescription { get; set; }

        /// <summary>
        /// Nullable decimal, so an expense can be stored without an amount.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal? ExpenseAmount { get; set; }

    }

    #endregion

}

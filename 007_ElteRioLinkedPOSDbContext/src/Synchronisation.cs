/*
 * Declares seven ILinkedPOSDbEntity row types for the ZSyncRestu tables, one class per table, with
 * no logic beyond constructors. Every class repeats one header: EntityState and ExistingRow
 * declared as non-columns, SyncRecordIdPK and FetchedOn marked KeyAttribute, a non-nullable
 * SyncFlag, CREATEDON and a two-character LangISO. Each constructor stamps FetchedOn with the
 * local clock, so a new object carries its creation time in a key part. After the header each
 * class adds its own members marked IsPrimaryKey, forming a composite key, then its data columns.
 * Several classes repeat members of others under the same names, either as columns or as
 * non-column copies.
 */
using System;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext {


    /// <summary>
    /// Menu and profile rows; the key declarations cover SyncRecordIdPK, FetchedOn, MenuName and
    /// ProfileIdFK.
    /// </summary>
    [DataContractAttribute]
    [TableAttribute("ZSyncRestuMenuSecurity")]
    public class ZSyncRestuMenuSecurity : ILinkedPOSDbEntity {

        /// <summary>
        /// Declared with IsColumn = false and IgnoreCRUD; every class in this file opens with the
        /// same EntityState member.
        /// </summary>
        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int EntityState { get; set; }


        /// <summary>
        /// Text key of at most 36 characters, the hyphenated GUID length; in each class only this
        /// member and FetchedOn carry KeyAttribute.
        /// </summary>
        [KeyAttribute()]
        [MaxLengthAttribute(36)]
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        /// <summary>
        /// Key part set in the constructor, so two objects for the same record built a second apart
        /// differ here unless FetchedOn is overwritten.
        /// </summary>
        [KeyAttribute()]
        [DataMemberAttribute(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        /// <summary>
        /// Declared IsNullable = false, unlike CREATEDON and LangISO in the header.
        /// </summary>
        [DataMemberAttribute(IsNullable = false)]
        public int SyncFlag { get; set; }

        /// <summary>
        /// Declared nullable but typed as non-nullable DateTime, so an unset value reads
        /// DateTime.MinValue.
        /// </summary>
        [DataMemberAttribute(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        /// <summary>
        /// Fixed Char of size 2, with MaxLength matching, so values longer than two characters
        /// exceed the declared size.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.Char, IsNullable = true, DbSize = 2)]
        [MaxLengthAttribute(2)]
        public string LangISO { get; set; }

        /// <summary>
        /// Declared with IsColumn = false and IgnoreCRUD, like EntityState.
        /// </summary>
        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int ExistingRow { get; set; }

        /// <summary>
        /// Runs before any object initializer, so an initializer that sets FetchedOn replaces this
        /// stamp; DateTime.Now is local time, not UTC.
        /// </summary>
        public ZSyncRestuMenuSecurity() {
            this.FetchedOn = DateTime.Now;
        }


        /// <summary>
        /// Key part in VarChar 100, the same size as the MenuName column of ZSyncRestuMenuCategory.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsPrimaryKey = true, DbSize = 100)]
        [MaxLengthAttribute(100)]
        public string MenuName { get; set; }

        /// <summary>
        /// Int key part; together with MenuName, SyncRecordIdPK and FetchedOn it completes the
        /// declared key.
        /// </summary>
        [DataMemberAttribute(IsPrimaryKey = true)]
        public int ProfileIdFK { get; set; }
    }





    /// <summary>
    /// Department and item pairs; its non-column RestuDepartment, OrderId and IsActive members
    /// repeat the names and types of columns in ZSyncRestuDepartments.
    /// </summary>
    [DataContractAttribute]
    [TableAttribute("ZSyncRestuDepartmentMenu")]
    public class ZSyncRestuDepartmentMenu : ILinkedPOSDbEntity {

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int EntityState { get; set; }


        [KeyAttribute()]
        [MaxLengthAttribute(36)]
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        [KeyAttribute()]
        [DataMemberAttribute(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        [DataMemberAttribute(IsNullable = false)]
        public int SyncFlag { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.Char, IsNullable = true, DbSize = 2)]
        [MaxLengthAttribute(2)]
        public string LangISO { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int ExistingRow { get; set; }

        /// <summary>
        /// Same FetchedOn stamp as every constructor in this file.
        /// </summary>
        public ZSyncRestuDepartmentMenu() {
            this.FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// Int key part, paired with ItemIdFK beyond the header keys.
        /// </summary>
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        public int RestuDepartmentIdFK { get; set; }

        /// <summary>
        /// GUID text of 36 characters, sized like SyncRecordIdPK.
        /// </summary>
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        [MaxLengthAttribute(36)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// Declared with IsColumn = false and IgnoreCRUD, as are the four members after it; in
        /// ZSyncRestuDepartments the same-named members are declared as data members.
        /// </summary>
        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int RestuDepartmentIdPK { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string RestuDepartmentTextId { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string RestuDepartmentName { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int OrderId { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int IsActive { get; set; }
    }





    /// <summary>
    /// Department rows; beyond the header it declares no key part of its own.
    /// </summary>
    [DataContractAttribute]
    [TableAttribute("ZSyncRestuDepartments")]
    public class ZSyncRestuDepartments : ILinkedPOSDbEntity {

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int EntityState { get; set; }


        [KeyAttribute()]
        [MaxLengthAttribute(36)]
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        [KeyAttribute()]
        [DataMemberAttribute(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        [DataMemberAttribute(IsNullable = false)]
        public int SyncFlag { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.Char, IsNullable = true, DbSize = 2)]
        [MaxLengthAttribute(2)]
        public string LangISO { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int ExistingRow { get; set; }

        /// <summary>
        /// Stamps FetchedOn like the other constructors here.
        /// </summary>
        public ZSyncRestuDepartments() {
            this.FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// Carries no attribute at all, unlike every other property in this file.
        /// </summary>
        public int RestuDepartmentIdPK { get; set; }

        /// <summary>
        /// Text id of up to 50 characters.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsNullable = true, DbSize = 50)]
        [MaxLengthAttribute(50)]
        public string RestuDepartmentTextId { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsNullable = true, DbSize = 255)]
        [MaxLengthAttribute(255)]
        public string RestuDepartmentName { get; set; }

        /// <summary>
        /// A second name column with the same 255 size as RestuDepartmentName.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsNullable = true, DbSize = 255)]
        [MaxLengthAttribute(255)]
        public string RestuDepartmentName2 { get; set; }

        /// <summary>
        /// OrderId and IsActive are ints; IsActive is typed int, not bool.
        /// </summary>
        [DataMemberAttribute(IsNullable = true)]
        public int OrderId { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int IsActive { get; set; }

        /// <summary>
        /// Unsized NVarChar, like SaleOrderJson in SaleOrderOnLayby.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.NVarChar, IsNullable = true)]
        public string RestuDepartmentSettings { get; set; }
    }





    /// <summary>
    /// Items under a subcategory; the key adds MenuSubCategoryIdFK, MenuCategoryIdFK and ItemIdFK
    /// to the header keys.
    /// </summary>
    [DataContractAttribute]
    [TableAttribute("ZSyncRestuMenuSubCategoryItems")]
    public class ZSyncRestuMenuSubCategoryItems : ILinkedPOSDbEntity {

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int EntityState { get; set; }


        [KeyAttribute()]
        [MaxLengthAttribute(36)]
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        [KeyAttribute()]
        [DataMemberAttribute(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        [DataMemberAttribute(IsNullable = false)]
        public int SyncFlag { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.Char, IsNullable = true, DbSize = 2)]
        [MaxLengthAttribute(2)]
        public string LangISO { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int ExistingRow { get; set; }

        public ZSyncRestuMenuSubCategoryItems() {
            this.FetchedOn = DateTime.Now;
        }

        /// <summary>
        /// Both ids are needed because ZSyncRestuMenuSubCategory declares its key as the pair
        /// MenuSubCategoryIdPK and MenuCategoryIdFK.
        /// </summary>
        [DataMemberAttribute(IsPrimaryKey = true)]
        public int MenuSubCategoryIdFK { get; set; }

        [DataMemberAttribute(IsPrimaryKey = true)]
        public int MenuCategoryIdFK { get; set; }

        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        [MaxLengthAttribute(36)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// Non-column name beside ItemIdFK; ZSyncRestuMenu declares the same pair.
        /// </summary>
        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string ItemName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int OrderId { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int IsActive { get; set; }
    }





    /// <summary>
    /// Subcategories keyed by their own id together with MenuCategoryIdFK, so one subcategory id
    /// may repeat under different category ids.
    /// </summary>
    [DataContractAttribute]
    [TableAttribute("ZSyncRestuMenuSubCategory")]
    public class ZSyncRestuMenuSubCategory : ILinkedPOSDbEntity {

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int EntityState { get; set; }


        [KeyAttribute()]
        [MaxLengthAttribute(36)]
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        [KeyAttribute()]
        [DataMemberAttribute(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        [DataMemberAttribute(IsNullable = false)]
        public int SyncFlag { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.Char, IsNullable = true, DbSize = 2)]
        [MaxLengthAttribute(2)]
        public string LangISO { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int ExistingRow { get; set; }

        public ZSyncRestuMenuSubCategory() {
            this.FetchedOn = DateTime.Now;
        }

        [DataMemberAttribute(IsPrimaryKey = true)]
        public int MenuSubCategoryIdPK { get; set; }

        [DataMemberAttribute(IsPrimaryKey = true)]
        public int MenuCategoryIdFK { get; set; }

        /// <summary>
        /// Name capped at 50, the same as MenuCategoryName.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsNullable = true, DbSize = 50)]
        [MaxLengthAttribute(50)]
        public string MenuSubCategoryName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int OrderId { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int IsActive { get; set; }
    }





    /// <summary>
    /// Items placed directly in a category, keyed by MenuCategoryIdFK and ItemIdFK: the same shape
    /// as ZSyncRestuMenuSubCategoryItems without MenuSubCategoryIdFK.
    /// </summary>
    [DataContractAttribute]
    [TableAttribute("ZSyncRestuMenu")]
    public class ZSyncRestuMenu : ILinkedPOSDbEntity {

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int EntityState { get; set; }


        [KeyAttribute()]
        [MaxLengthAttribute(36)]
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        [KeyAttribute()]
        [DataMemberAttribute(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        [DataMemberAttribute(IsNullable = false)]
        public int SyncFlag { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.Char, IsNullable = true, DbSize = 2)]
        [MaxLengthAttribute(2)]
        public string LangISO { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int ExistingRow { get; set; }

        public ZSyncRestuMenu() {
            this.FetchedOn = DateTime.Now;
        }

        [DataMemberAttribute(IsPrimaryKey = true)]
        public int MenuCategoryIdFK { get; set; }

        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        [MaxLengthAttribute(36)]
        public string ItemIdFK { get; set; }

        /// <summary>
        /// Declared with IsColumn = false and IgnoreCRUD, as in ZSyncRestuMenuSubCategoryItems.
        /// </summary>
        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string ItemName { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int OrderId { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int IsActive { get; set; }
    }




    /// <summary>
    /// Categories, keyed by MenuCategoryIdPK beside the header keys.
    /// </summary>
    [DataContractAttribute]
    [TableAttribute("ZSyncRestuMenuCategory")]
    public class ZSyncRestuMenuCategory : ILinkedPOSDbEntity {

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int EntityState { get; set; }


        [KeyAttribute()]
        [MaxLengthAttribute(36)]
        [DataMemberGuidAttribute(IsPrimaryKey = true)]
        public string SyncRecordIdPK { get; set; }

        [KeyAttribute()]
        [DataMemberAttribute(IsPrimaryKey = true)]
        public DateTime FetchedOn { get; set; }

        [DataMemberAttribute(IsNullable = false)]
        public int SyncFlag { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public DateTime CREATEDON { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.Char, IsNullable = true, DbSize = 2)]
        [MaxLengthAttribute(2)]
        public string LangISO { get; set; }

        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public int ExistingRow { get; set; }

        public ZSyncRestuMenuCategory() {
            this.FetchedOn = DateTime.Now;
        }

        [DataMemberAttribute(IsPrimaryKey = true)]
        public int MenuCategoryIdPK { get; set; }

        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsNullable = true, DbSize = 50)]
        [MaxLengthAttribute(50)]
        public string MenuCategoryName { get; set; }

        /// <summary>
        /// VarChar 100, the same size as the MenuName key part of ZSyncRestuMenuSecurity.
        /// </summary>
        [DataMemberAttribute(DbType = enDbDataType.VarChar, IsNullable = true, DbSize = 100)]
        [MaxLengthAttribute(100)]
        public string MenuName { get; set; }

        /// <summary>
        /// Declared with IsColumn = false and IgnoreCRUD, so it is not one of this table's columns.
        /// </summary>
        [IgnoreCRUDAttribute()]
        [DataMemberAttribute(IsColumn = false)]
        public string MenuImage { get; set; }

        /// <summary>
        /// OrderId and IsActive are columns in five of the seven classes; ZSyncRestuDepartmentMenu
        /// holds them only as non-columns and ZSyncRestuMenuSecurity lacks them.
        /// </summary>
        [DataMemberAttribute(IsNullable = true)]
        public int OrderId { get; set; }

        [DataMemberAttribute(IsNullable = true)]
        public int IsActive { get; set; }
    }
}

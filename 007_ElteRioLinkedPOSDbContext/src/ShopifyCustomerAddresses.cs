/*
 * Maps a row of the ShopifyCustomerAddresses table. It has a GUID-string primary key, a nullable
 * numeric IdFK, name, phone, province and country text columns of fixed maximum sizes, and an
 * unsized JSON text column. It holds data only.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using System;


namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// AddressIdPK is the one property marked Key and IsPrimaryKey, and it is a 36-character GUID
    /// string. The location, product and variant tables instead key on a nullable long Id.
    /// </summary>
    [DataContract()]
    [Table("ShopifyCustomerAddresses")]
    public class ShopifyCustomerAddresses : DAOBase
    {
        //Columns
        [Key()]
        [MaxLength(36)]
        [DataMemberGuid(IsPrimaryKey = true)]
        public string AddressIdPK { set; get; }

        /// <summary>
        /// IdFK is a nullable long rather than a GUID string, so it holds 64-bit numeric ids, and
        /// null means no value.
        /// </summary>
        [DataMember(IsNullable = true)]
        public long? IdFK { set; get; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string Name { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string FirstName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string LastName { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string Phone { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string ProvinceCode { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string Province { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string CountryCode { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string CountryName { get; set; }

        /// <summary>
        /// JSONDocument is declared as Text with no DbSize or MaxLength, unlike every other string
        /// column here, so its length is not limited by this metadata.
        /// </summary>
        [DataMember(DbType = enDbDataType.Text, IsNullable = true)]
        public string JSONDocument { get; set; }
    }
}

/*
 * Maps a row of the ShopifyLocations table, keyed on a numeric Id. It stores a location's name,
 * phone, two address lines, city, province, zip and three country fields, two nullable timestamps
 * and the full JSON document as unsized text. It holds data only.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using System;


namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Id is both Key and primary key yet typed long?, so a new object has a null key until one is
    /// assigned.
    /// </summary>
    [DataContract()]
    [Table("ShopifyLocations")]
    public class ShopifyLocations : DAOBase
    {
        //Columns
        [Key()]
        [DataMember(IsPrimaryKey = true)]
        public long? Id { set; get; }

        [MaxLength(500)]
        [DataMember(DbType = enDbDataType.String, DbSize = 500, IsNullable = true)]
        public string Name { get; set; }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.String, DbSize = 100, IsNullable = true)]
        public string Phone { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string Address1 { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string Address2 { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string City { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string Province { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string Zip { get; set; }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.String, DbSize = 50, IsNullable = true)]
        public string CountryCode { get; set; }

        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string CountryName { get; set; }

        /// <summary>
        /// Country is stored separately from CountryName and CountryCode, and nothing here keeps
        /// the three in agreement.
        /// </summary>
        [MaxLength(200)]
        [DataMember(DbType = enDbDataType.String, DbSize = 200, IsNullable = true)]
        public string Country { get; set; }

        /// <summary>
        /// CreatedAt and UpdatedAt are nullable, so a missing timestamp stays null rather than
        /// reading as DateTime.MinValue.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime? CreatedAt { set; get; }

        [DataMember(IsNullable = true)]
        public DateTime? UpdatedAt { set; get; }

        [DataMember(DbType = enDbDataType.Text, IsNullable = true)]
        public string JSONDocument { get; set; }
    }
}

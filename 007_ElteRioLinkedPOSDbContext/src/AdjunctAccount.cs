/*
 * Maps one row of the AdjunctAccount table onto a DAOBase subclass through ElteRio.DbClient
 * attributes. A row has a string key, two names, a code, a balance, an office, a status, audit
 * fields and three row-version members. The members tagged IgnoreCRUD with IsColumn = false hold
 * display text such as the office or status name and are declared as not being columns. The only
 * behaviour is the constructor, which presets the office key.
 */
using System;
using System.Data;

using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// An object calss representing the  table Adjunct Account in the db  
    /// </summary>
    [DataContract]
	[Table("AdjunctAccount")]
    public class AdjunctAccount : DAOBase
    {
        /// <summary>
        /// Declaring properties
        /// </summary>

        [Key]
        [DataMember(IsPrimaryKey = true)]
        public string AccAccountIdPK { get; set; }

        [DataMember(IsNullable = true)]
        [MaxLength(255)]
        public string AdjunctAccountName { get; set; }

        [DataMember(IsNullable = true)]
        [MaxLength(255)]
        public string AdjunctAccountName2 { get; set; }

        [DataMember(IsNullable = true)]
        [MaxLength(50)]
        public string AdjunctAccountCode { get; set; }

        [DataMember(IsNullable = true)]
        [MaxLength(36)]
        public string OpenerRole { get; set; }

        /// <summary>
        /// A decimal, so in memory an unset balance reads 0, not null, whatever IsNullable says.
        /// </summary>
        [DataMember(IsNullable = true)]
        public decimal AdjunctAccountBalance { get; set; }

        [DataMember(IsNullable = true)]
        [MaxLength(50)]
        public string AdjunctAccountDescription { get; set; }

        /// <summary>
        /// A non-nullable int that the constructor presets to 1, so code creating an account for
        /// another office must overwrite it.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int OfficeIdFK { get; set; }

        [IgnoreCRUD][DataMember(IsColumn = false)]
        public string OfficeName { get; set; }

        [DataMember(IsNullable = true)]
        public int AdjunctAccountStatus { get; set; }

        [IgnoreCRUD][DataMember(IsColumn = false)]
        public string AdjunctAccountStatusName { get; set; }

        /// <summary>
        /// Unlike ModifiedDate this is not nullable and nothing here assigns it, so a new instance
        /// holds DateTime.MinValue until it is set.
        /// </summary>
        [DataMember(IsNullable = true)]
        public DateTime CreatedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? CreatedBy { get; set; }

        [DataMember(IsNullable = true)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(IsNullable = true)]
        public int? ModifiedBy { get; set; }

        [DataMember(IsNullable = true)]
        [MaxLength(128)]
        public byte[] RowCRC { get; set; }

        [DataMember(IsNullable = true)]
        public byte? RowVersion { get; set; }

        /// <summary>
        /// Declared Timestamp and ConcurrencyCheck with an Oracle SYSTIMESTAMP type, which marks it
        /// as the concurrency token next to RowCRC and RowVersion.
        /// </summary>
        [Timestamp]
        [ConcurrencyCheck]
        [DataMember(IsNullable = true, DbType =enDbDataType.Oracle_SYSTIMESTAMP)]
        public byte[] Ora_Rowscn { get; set; }


        /// <summary>
        /// Default Constructore.
        /// </summary>
        public AdjunctAccount()
        {
			// An object initializer runs after this constructor, so a value set there replaces
			// this default of 1.
			this.OfficeIdFK = 1;
        }
    }
}

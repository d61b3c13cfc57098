/*
 * Maps the UserDesignations table: an int key, a text id, two name columns and a nullable status
 * link, plus StatusName, which its attributes keep out of the column set and out of CRUD.
 */
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table( "UserDesignations")]
    public class UserDesignations : DAOBase
    {
		#region Table Columns

        [Key()]
        [DataMember(IsPrimaryKey = true)]
        public int DesignationIdPK
        {
            get;
            set;
        }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string DesignationTextId
        {
            get;
            set;
        }

        /// <summary>
        /// DesignationName and DesignationName2 share the same 100-character NVarChar limit.
        /// </summary>
        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string DesignationName
        {
            get;
            set;
        }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string DesignationName2
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public int? StatusIdFK
        {
            get;
            set;
        }

        /// <summary>
        /// The only non-column member here; nothing in this class fills it, so it stays null unless
        /// a caller sets it.
        /// </summary>
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string StatusName
        {
            get;
            set;
        }
		#endregion

        #region constructors
        public UserDesignations()
        {

        }
        #endregion

    }
}

/*
 * Maps the UserProfileRoles link table, keyed by the int pair RoleIdFK and ProfileIdFK in Column
 * order 1 then 2; UserProfile.Roles holds lists of these rows.
 */
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table( "UserProfileRoles")]
    public class UserProfileRoles : DAOBase
    {
		#region Table Columns

        [Key()]
        [Column(Order = 1)]
        [DataMember(IsPrimaryKey = true)]
        public int RoleIdFK
        {
            get;
            set;
        }

        [Key()]
        [Column(Order = 2)]
        [DataMember(IsPrimaryKey = true)]
        public int ProfileIdFK
        {
            get;
            set;
        }
        /// <summary>
        /// byte? version holding 0 to 255 or null; there is no RowCRC here, unlike ItemVariants and
        /// UserProfile.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion
        {
            get;
            set;
        }
        [Timestamp()]
        [ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Binary, IsNullable = true)]
        public byte[] Ora_Rowscn
        {
            get;
            set;
        }
        #endregion

        #region constructors
        public UserProfileRoles()
        {

        }
        #endregion

    }
}

/*
 * Maps the UserPermissions table: an int key plus a text id and two names for the permission
 * itself, and a text id and two names for its group, all nullable NVarChar. It has no version or
 * concurrency members, unlike the link tables, and UserRolePermissons carries an int
 * PermissionIdFK of the same type as PermissionIdPK.
 */
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table( "UserPermissions")]
    public class UserPermissions : DAOBase
    {
		#region Table Columns

        [Key()]
        [DataMember(IsPrimaryKey = true)]
        public int PermissionIdPK
        {
            get;
            set;
        }

        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string PermissionTextId
        {
            get;
            set;
        }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string PermissionName
        {
            get;
            set;
        }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string PermissionName2
        {
            get;
            set;
        }

        /// <summary>
        /// The group is stored as text on each permission row; no group key member exists in this
        /// class.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = true)]
        public string PermissionGroupTextId
        {
            get;
            set;
        }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string PermissionGroupName
        {
            get;
            set;
        }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string PermissionGroupName2
        {
            get;
            set;
        }
		#endregion

        #region constructors
        public UserPermissions()
        {

        }
        #endregion

    }
}

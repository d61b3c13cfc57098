/*
 * Maps the UserRolePermissons link table keyed by RoleIdFK and PermissionIdFK, and gives rows a
 * readable ToString; UserRoles.Permissions holds lists of these rows.
 */
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table( "UserRolePermissons")]
    public class UserRolePermissons : DAOBase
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
        public int PermissionIdFK
        {
            get;
            set;
        }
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
        public UserRolePermissons()
        {

        }
        #endregion


        #region Methods
        /// <summary>
        /// Prints both key parts; for RoleIdFK 3 and PermissionIdFK 12 it returns "RoleId=3,
        /// PermissionId=12", leaving out the version members.
        /// </summary>
        public override string ToString()
        {
            return string.Format("RoleId={0}, PermissionId={1}", RoleIdFK, PermissionIdFK);
        }

        #endregion
    }
}

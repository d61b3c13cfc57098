/*
 * Maps the UserRoles table: an int key, a text id declared not nullable, two names, a status link
 * and a display order, plus StatusName and a Permissions list that its attributes keep out of
 * columns and CRUD. The constructor starts Permissions empty, so permission rows can be added at
 * once.
 */
using System.Collections.Generic;
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table( "UserRoles")]
    public class UserRoles:DAOBase
    {
        #region Table Columns

        [Key()]
        [DataMember(IsPrimaryKey = true)]
        public int RoleIdPK
        {
            get;
            set;
        }

        /// <summary>
        /// The only member here whose attribute sets IsNullable = false.
        /// </summary>
        [MaxLength(50)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 50, IsNullable = false)]
        public string RoleTextId
        {
            get;
            set;
        }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string RoleName
        {
            get;
            set;
        }

        [MaxLength(100)]
        [DataMember(DbType = enDbDataType.NVarChar, DbSize = 100, IsNullable = true)]
        public string RoleName2
        {
            get;
            set;
        }

        /// <summary>
        /// StatusIdFK and DisplayOrder are plain int, so unset values read 0, not null, despite
        /// IsNullable = true.
        /// </summary>
        [DataMember(IsNullable = true)]
        public int StatusIdFK
        {
            get;
            set;
        }

        [DataMember(IsNullable = true)]
        public int DisplayOrder
        {
            get;
            set;
        }

        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public string StatusName
        {
            get;
            set;
        }
        #endregion

        #region constructors
        public UserRoles()
        {
            Permissions = new List<UserRolePermissons>();
        }

        #endregion

        [IgnoreCaching()]
        [IgnoreCRUD()]
        [DataMember(IsColumn = false)]
        public List<UserRolePermissons> Permissions { get; set; }
    }
}

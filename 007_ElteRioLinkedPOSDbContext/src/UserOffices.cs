/*
 * Maps the UserOffices link table, whose key is the pair OfficeIdFK and ProfileIdFK, ordered 1 and
 * 2 by Column; UserProfile.Offices holds lists of these rows.
 */
using System.Data;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.DbContext
{
    [DataContract()]
    [Table( "UserOffices")]
    public class UserOffices : DAOBase
    {
		#region Table Columns

        [Key()]
        [Column(Order = 1)]
        [DataMember(IsPrimaryKey = true)]
        public int OfficeIdFK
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
        /// RowVersion is a byte?, so it holds 0 to 255 or null.
        /// </summary>
        [DataMember(IsNullable = true)]
        public byte? RowVersion
        {
            get;
            set;
        }

        [Timestamp()]
        [ ConcurrencyCheck()]
        [DataMember(DbType = enDbDataType.Binary,  IsNullable = true)]
        public	byte[] Ora_Rowscn
        {
            get;
            set;
        }
		#endregion

        #region constructors
        public UserOffices()
        {

        }
        #endregion

    }
}

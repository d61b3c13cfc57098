using ElteRio.DbClient;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : CDisposable
    {
        /// <summary>
        /// returns DB connection settings
        /// </summary>
        public static CDbSettings PrimaryDbSettings { get; }
    }
}

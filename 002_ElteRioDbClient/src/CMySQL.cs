/*
 * Declares an internal CDisposable subclass constructible only with CDbSettings.
 */
using System.Data.SQLite;

namespace ElteRio.DbClient
{
    class CMySQL : CDisposable
    {
        private CMySQL()
        {
        }

        public CMySQL(CDbSettings _cDbSettings)
        {
        }
    }
}

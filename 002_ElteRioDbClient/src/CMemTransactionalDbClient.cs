/*
 * Transactional client preset to the in-memory DBMS type, with no other settings.
 */
using System;

namespace ElteRio.DbClient
{
    public class CMemTransactionalDbClient : CTransactionalDbClient
    {
        #region Constructors

        public CMemTransactionalDbClient()
            : base(new CDbSettings() { DBMSType = enDBMSType.Memory })
        {
        }
        #endregion
    }
}

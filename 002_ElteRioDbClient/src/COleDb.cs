/*
 * Provides the OLE DB form of the database base class. The constructor builds a SQL Server OLE DB
 * connection string from the settings and stores the connection in the base class's connection
 * field. Two properties expose the base connection and transaction fields cast to their OLE DB
 * types. QueryPage runs a SQL text through a data adapter on that connection, loads only the
 * requested page of rows into a DataTable, and converts those rows to objects through
 * CDbTypeCache. Dispose only sets its flag and then defers to the base class.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;

namespace ElteRio.DbClient
{
    class COleDb : CDBMSBase
    {
        bool m_Disposed = false;

        #region PROPERTY
        public OleDbConnection SQLConnection
        {

            get
            {
                // The "as" cast yields null when the base field is unset or holds a different
                // connection type.
                return m_Connection as OleDbConnection;
            }
        }

        public OleDbTransaction SQLTransaction
        {

            get
            {
                // The "as" cast yields null when no transaction is set or when it has a different
                // type.
                return m_Transaction as OleDbTransaction;
            }
        }

        #endregion
        private COleDb()
        {
        }

        public COleDb(CDbSettings _DbSettings)
            : base(_DbSettings)
        {
            // With null settings no connection is created, so SQLConnection returns null.
            if (_DbSettings != null)
            {
                // Uses the SQLOLEDB provider with SQL login credentials; each settings value is
                // inserted verbatim into the connection string.
                m_Connection = new OleDbConnection(string.Format("Provider=SQLOLEDB;data source={0};initial catalog={1};user id={2};password={3};",
                    _DbSettings.DBMSHost, _DbSettings.DbName, _DbSettings.DbUser, _DbSettings.DbPwd));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (m_Disposed == false)
            {
                if (disposing)
                {
                    lock (SyncLocker)
                    {
                        m_Disposed = true;
                    }
                }
            }

            base.Dispose(disposing);
        }

        #region QueryPage
        public override IEnumerable<TDbObject> QueryPage<TDbObject>(int pageNumber, int maxRecords, ref int foundRecordsCount, string sql, object param = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null, List<CDbFilter> filters = null)
        {
            List<TDbObject> ocrl = null;
            // Page numbers are 1-based, and anything at or below 1 starts at row 0, e.g. page 3
            // with 20 per page skips 40 rows.
            var skipRecordsCount = pageNumber <= 1 ? 0 : (pageNumber - 1) * maxRecords;
            
            using (OleDbDataAdapter da = new OleDbDataAdapter(sql, SQLConnection))
            {
                using (DataTable dt = new DataTable("PAGE_DATA"))
                {
                    // Per DbDataAdapter.Fill, the adapter opens the connection if it is closed and
                    // closes it again afterwards. The skipped rows are still read from the server
                    // and then discarded on the client.
                    da.Fill(skipRecordsCount, maxRecords, dt);
                    if (dt != null)
                    {
                        // A page past the end gives an empty table, which is then converted.
                        ocrl = CDbTypeCache.INSTANCE.Convert<TDbObject>(dt);
                    }
                }
            }
            return ocrl;
        }
        #endregion
    }
}

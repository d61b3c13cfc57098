// Stand-in for VistaDB.Provider.VistaDBTransaction (the real VistaDB is not served here):
// a System.Data.SQLite transaction.
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace VistaDB.Provider
{
    public class VistaDBTransaction : DbTransaction
    {
        private readonly VistaDBConnection m_Connection;
        internal readonly SQLiteTransaction Inner;

        internal VistaDBTransaction(VistaDBConnection connection, SQLiteTransaction inner)
        {
            m_Connection = connection;
            Inner = inner;
        }

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        protected override DbConnection DbConnection => m_Connection;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}

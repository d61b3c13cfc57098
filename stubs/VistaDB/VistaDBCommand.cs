// Stand-in for VistaDB.Provider.VistaDBCommand and VistaDBDataAdapter (the real VistaDB is not
// served here): each run hands the SQL and parameters on to a System.Data.SQLite command.
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace VistaDB.Provider
{
    public class VistaDBCommand : DbCommand
    {
        private static readonly Regex CreateDatabase = new Regex(@"^\s*CREATE\s+DATABASE\s+'((?:[^']|'')*)'", RegexOptions.IgnoreCase);
        private readonly VistaDBParameterCollection m_Parameters = new VistaDBParameterCollection();

        public VistaDBCommand() { }

        public VistaDBCommand(string commandText, VistaDBConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new VistaDBConnection Connection { get; set; }
        public new VistaDBTransaction Transaction { get; set; }
        public new VistaDBParameterCollection Parameters => m_Parameters;
        protected override DbConnection DbConnection { get => Connection; set => Connection = (VistaDBConnection)value; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (VistaDBTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => m_Parameters;
        protected override DbParameter CreateDbParameter() => new VistaDBParameter();
        public override void Cancel() { }
        public override void Prepare() { }

        private SQLiteCommand ToSQLite()
        {
            SQLiteCommand cmd = new SQLiteCommand(CommandText, Connection?.Inner, Transaction?.Inner) { CommandTimeout = CommandTimeout, CommandType = CommandType };
            foreach (VistaDBParameter p in m_Parameters)
            {
                SQLiteParameter sp = new SQLiteParameter(p.ParameterName, p.Value) { Direction = p.Direction, Size = p.Size };
                if (p.HasDbType)
                    sp.DbType = p.DbType;
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            // VistaDB creates a database file with CREATE DATABASE on a connection that has no file;
            // SQLite creates the file itself.
            Match m = CreateDatabase.Match(CommandText ?? "");
            if (m.Success && string.IsNullOrEmpty(Connection?.ConnectionString))
            {
                SQLiteConnection.CreateFile(m.Groups[1].Value.Replace("''", "'"));
                return 0;
            }
            using (SQLiteCommand cmd = ToSQLite())
                return cmd.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SQLiteCommand cmd = ToSQLite())
                return cmd.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ToSQLite().ExecuteReader(behavior);
        }
    }

    public class VistaDBDataAdapter : DbDataAdapter
    {
        public VistaDBDataAdapter(VistaDBCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }
    }
}

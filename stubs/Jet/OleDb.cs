// Stand-in for the Jet (Access) engine reached through System.Data.OleDb, which Mono cannot give
// (its OleDb throws, and Jet is Windows-only). Compiled into the program, these types shadow the
// framework's (CS0436) and keep the log in SQLite through Mono.Data.Sqlite. Only the members
// AccessDatabaseManager.cs calls are here. The Jet SQL the program writes is translated so that it
// gives what Jet gives: text stays text and compares without regard to case, the counter numbers
// rows from 1, and whole numbers come back as Int32.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetToSqlite
    {
        /// <summary>The last Data Source of a Jet connection string; Provider and Jet options are left out.</summary>
        public static string SqliteConnectionString(string jetConnectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = jetConnectionString;
            object dataSource;
            builder.TryGetValue("Data Source", out dataSource);
            // Jet waits on a locked file; SQLite waits this many seconds before it reports it busy.
            return "Data Source=" + dataSource + ";Default Timeout=5";
        }

        /// <summary>Jet's DDL types in SQLite's words; other statements stay as they are.</summary>
        public static string Sql(string jet)
        {
            if (!Regex.IsMatch(jet, @"^\s*CREATE\s+TABLE", RegexOptions.IgnoreCase)) return jet;
            jet = Regex.Replace(jet, @"\bstring\b", "TEXT COLLATE NOCASE", RegexOptions.IgnoreCase);
            jet = Regex.Replace(jet, @"\bcounter\b", "INTEGER", RegexOptions.IgnoreCase);
            return Regex.Replace(jet, @"PRIMARY\s+KEY\s*\(\s*(\w+)\s*\)", "PRIMARY KEY ($1 AUTOINCREMENT)", RegexOptions.IgnoreCase);
        }
    }

    public sealed class OleDbConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        string connectionString = "";

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; Inner.ConnectionString = JetToSqlite.SqliteConnectionString(value); }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }

        public new OleDbTransaction BeginTransaction() { return new OleDbTransaction(this, Inner.BeginTransaction()); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(); }
        protected override DbCommand CreateDbCommand() { return new OleDbCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection connection;
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public sealed class OleDbCommand : DbCommand
    {
        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }
        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (OleDbTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { throw new NotSupportedException("The program's SQL has no parameters."); } }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(JetToSqlite.Sql(CommandText), Connection.Inner);
            if (Transaction != null) command.Transaction = Transaction.Inner;
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite()) return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite()) return command.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ToSqlite().ExecuteReader(behavior); }
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { throw new NotSupportedException("The program's SQL has no parameters."); }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        /// <summary>
        /// Fills one table, opening and closing the connection as Jet's adapter does; the 64-bit
        /// whole numbers SQLite gives (the counter, COUNT(*)) come back as Int32, as from Jet.
        /// </summary>
        public override int Fill(DataSet dataSet)
        {
            OleDbCommand select = (OleDbCommand)SelectCommand;
            bool wasClosed = select.Connection.State != ConnectionState.Open;
            if (wasClosed) select.Connection.Open();
            try
            {
                DataTable read = new DataTable();
                using (SqliteCommand command = select.ToSqlite())
                using (DbDataReader reader = command.ExecuteReader())
                    read.Load(reader);

                DataTable table = read.Clone();
                table.TableName = dataSet.Tables.Count == 0 ? "Table" : "Table" + dataSet.Tables.Count;
                foreach (DataColumn column in table.Columns)
                    if (column.DataType == typeof(long)) column.DataType = typeof(int);
                foreach (DataRow row in read.Rows) table.Rows.Add(row.ItemArray);
                dataSet.Tables.Add(table);
                return table.Rows.Count;
            }
            finally
            {
                if (wasClosed) select.Connection.Close();
            }
        }
    }
}

// Stand-in for ADOX and ADODB (COM, Windows-only), for the one use AccessDatabaseManager.cs makes
// of them: creating a new, empty log database file, which the OleDb stand-in keeps in SQLite.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADODB
{
    public class Connection
    {
        public void Close() { }
    }
}

namespace ADOX
{
    public class Catalog
    {
        public object ActiveConnection { get; private set; }

        /// <summary>Creates the empty database file named by the connection string's Data Source.</summary>
        public void Create(string connectionString)
        {
            using (SqliteConnection connection = new SqliteConnection(JetToSqlite.SqliteConnectionString(connectionString)))
            {
                connection.Open();
                // SQLite writes the file only once something is in it.
                using (SqliteCommand command = new SqliteCommand("PRAGMA user_version = 1", connection)) command.ExecuteNonQuery();
            }
            ActiveConnection = new ADODB.Connection();
        }
    }
}

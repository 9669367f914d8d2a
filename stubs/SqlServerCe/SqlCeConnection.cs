/*
 * Stands in for Microsoft's SQL Server Compact SqlCeConnection, over SQLite (Mono.Data.Sqlite).
 * The connection string is SQL CE's: only Data Source is used, with its backslashes turned into
 * '/'; Password and Persist Security Info are ignored. A missing file is an error, as in SQL CE.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        private string connectionString = "";
        private SqliteConnection sqlite;

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                    throw new InvalidOperationException("The ConnectionString property cannot be set while the connection is open.");
                connectionString = value;
            }
        }

        public ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : sqlite.State; }
        }

        public void Open()
        {
            if (sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            string path = FilePath(connectionString);
            if (!File.Exists(path))
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]");
            // SQL CE writes to disk lazily too, so SQLite need not wait for every write.
            sqlite = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True;Synchronous=Off");
            sqlite.Open();
        }

        public void Close()
        {
            if (sqlite == null) return;
            sqlite.Dispose();
            sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }

        // The open SQLite connection; commands refuse to run on a closed one, as in SQL CE.
        internal SqliteConnection Sqlite
        {
            get
            {
                if (sqlite == null)
                    throw new InvalidOperationException("The operation requires an open connection. The connection's current state is Closed.");
                return sqlite;
            }
        }

        // The file named by "Data Source" (also written "Data Source = ...").
        internal static string FilePath(string connectionString)
        {
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Replace('\\', '/');
            }
            throw new ArgumentException("The connection string has no Data Source.");
        }
    }
}

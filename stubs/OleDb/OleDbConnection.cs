/*
 * Stand-in for System.Data.OleDb.OleDbConnection with the Jet provider (Microsoft.Jet.OLEDB.4.0),
 * which Mono does not have. Compiled into Esta12 itself (the compiler prefers it to the framework
 * type, warning CS0436). The "Access file" named by Data Source is opened as an SQLite file that
 * holds the same tables; the provider and password parts of the connection string are ignored.
 */
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private SqliteConnection cn;

        public string ConnectionString { get; set; }

        /// <summary>Throws, as Jet does, when the file is not there (SQLite would make a new one).</summary>
        public void Open()
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
            jet.ConnectionString = ConnectionString;
            string file = Convert.ToString(jet["Data Source"]);
            // The program may give a Windows path; on Linux the backslashes are separators too.
            if (Path.DirectorySeparatorChar == '/')
            {
                file = file.Replace('\\', '/');
            }
            if (!File.Exists(file))
            {
                throw new FileNotFoundException("Could not find file '" + file + "'.", file);
            }
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = file;
            cn = new SqliteConnection(sqlite.ConnectionString);
            cn.Open();
        }

        public void Close()
        {
            if (cn != null)
            {
                cn.Close();
                cn.Dispose();
                cn = null;
            }
        }

        internal SqliteConnection Sqlite
        {
            get { return cn; }
        }
    }
}

/*
 * Stands in for Microsoft's SQL Server Compact SqlCeEngine, over SQLite: CreateDatabase makes an
 * empty database file and Shrink compacts the file (VACUUM).
 */
using System;
using System.IO;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine : IDisposable
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void CreateDatabase()
        {
            string path = SqlCeConnection.FilePath(connectionString);
            if (File.Exists(path))
                throw new SqlCeException("The database file already exists. [ Data Source = " + path + " ]");
            File.Create(path).Dispose();
        }

        public void Shrink()
        {
            using (SqlCeConnection cn = new SqlCeConnection(connectionString))
            {
                cn.Open();
                new SqlCeCommand("VACUUM", cn).ExecuteNonQuery();
            }
        }

        public void Dispose() { }
    }
}

/*
 * Stands in for Microsoft's SQL Server Compact SqlCeCommand, over SQLite (Mono.Data.Sqlite).
 * Each run translates the SQL CE text (SqlCeDialect) and binds the parameters by name, so
 * "DBID" fills @DBID. Readers are read to the end at once (see SqlCeDataReader).
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : IDisposable
    {
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public SqlCeConnection Connection { get; set; }

        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            return Run(c => c == null ? 0 : c.ExecuteNonQuery());
        }

        public SqlCeDataReader ExecuteReader()
        {
            return Run(c =>
            {
                // SQLite's schema table is slow to make, so it is made only when asked for
                // (DataTable.Load), by running the same statement again for its schema alone.
                SqliteConnection cn = c.Connection;
                string sql = c.CommandText;
                SqliteParameter[] bound = new SqliteParameter[c.Parameters.Count];
                for (int i = 0; i < bound.Length; i++)
                    bound[i] = new SqliteParameter(c.Parameters[i].ParameterName, c.Parameters[i].Value);
                Func<DataTable> schema = () =>
                {
                    using (SqliteCommand again = new SqliteCommand(sql, cn))
                    {
                        again.Parameters.AddRange(bound);
                        using (SqliteDataReader r = again.ExecuteReader(CommandBehavior.SchemaOnly))
                            return r.GetSchemaTable();
                    }
                };
                using (SqliteDataReader r = c.ExecuteReader())
                    return new SqlCeDataReader(r, schema);
            });
        }

        // The first column of the first row; null when there is no row, DBNull for a NULL value.
        public object ExecuteScalar()
        {
            SqlCeDataReader r = ExecuteReader();
            return r.FieldCount > 0 && r.Read() ? r.GetValue(0) : null;
        }

        public void Dispose() { }

        // A SQLite command for the translated text with the parameters bound, or null when the
        // statement was a table rebuild that SqlCeDialect has already done.
        internal SqliteCommand ToSqlite()
        {
            SqliteConnection cn = Connection == null ? null : Connection.Sqlite;
            if (cn == null) throw new InvalidOperationException("ExecuteNonQuery: Connection property has not been initialized.");
            string sql = SqlCeDialect.Translate(CommandText ?? "", cn);
            if (sql == null) return null;
            SqliteCommand c = new SqliteCommand(sql, cn);
            foreach (SqlCeParameter p in parameters.List)
            {
                object v = p.Value ?? DBNull.Value;
                // Mono.Data.Sqlite binds decimals as text; SQL CE compares them as numbers.
                if (v is decimal) v = (double)(decimal)v;
                c.Parameters.Add(new SqliteParameter(p.ParameterName, v));
            }
            return c;
        }

        private T Run<T>(Func<SqliteCommand, T> work)
        {
            try
            {
                using (SqliteCommand c = ToSqlite())
                    return work(c);
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }
    }
}

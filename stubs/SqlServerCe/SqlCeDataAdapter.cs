/*
 * Stands in for Microsoft's SQL Server Compact SqlCeDataAdapter, over SQLite: Fill and Update
 * are handed to Mono.Data.Sqlite's SqliteDataAdapter for the translated select. Built from a
 * connection string, the adapter has its own connection, opened only while it works (the
 * program's shared connection may be open on the same file). Update writes rows only when a
 * SqlCeCommandBuilder was made for this adapter, which then generates the commands.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataAdapter : IDisposable
    {
        private SqlCeConnection ownConnection;
        internal SqlCeCommandBuilder Builder;

        public SqlCeDataAdapter() { }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, selectConnection);
        }

        public SqlCeDataAdapter(string selectCommandText, string selectConnectionString)
        {
            ownConnection = new SqlCeConnection(selectConnectionString);
            SelectCommand = new SqlCeCommand(selectCommandText, ownConnection);
        }

        public SqlCeCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            return Run(a => a.Fill(dataSet));
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Run(a => a.Fill(dataSet, srcTable));
        }

        public int Fill(DataTable dataTable)
        {
            return Run(a => a.Fill(dataTable));
        }

        public int Update(DataSet dataSet, string srcTable)
        {
            return Run(a =>
            {
                if (Builder == null) return a.Update(dataSet, srcTable);
                // Rows are found again by their primary key alone: the stored floating-point
                // values need not compare equal to the decimals read back.
                using (SqliteCommandBuilder b = new SqliteCommandBuilder(a))
                {
                    b.ConflictOption = ConflictOption.OverwriteChanges;
                    return a.Update(dataSet, srcTable);
                }
            });
        }

        public void Dispose()
        {
            if (ownConnection != null) ownConnection.Dispose();
        }

        // Opens the select command's connection if it is closed, and closes it again afterwards.
        private int Run(Func<SqliteDataAdapter, int> work)
        {
            SqlCeConnection cn = SelectCommand.Connection;
            bool opened = cn != null && cn.State != ConnectionState.Open;
            if (opened) cn.Open();
            try
            {
                using (SqliteCommand select = SelectCommand.ToSqlite())
                using (SqliteDataAdapter a = new SqliteDataAdapter(select))
                    return work(a);
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
            finally
            {
                if (opened) cn.Close();
            }
        }
    }
}

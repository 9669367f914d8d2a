/*
 * Stands in for Microsoft's SQL Server Compact SqlCeCommandBuilder, over SQLite. Made for an
 * adapter, it lets that adapter's Update generate INSERT, UPDATE and DELETE from its select
 * (Mono.Data.Sqlite's SqliteCommandBuilder does the work); UPDATE and DELETE need the table's
 * primary key in the select, as in SQL CE.
 */
using System;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommandBuilder : IDisposable
    {
        private SqlCeDataAdapter adapter;

        public SqlCeCommandBuilder() { }

        public SqlCeCommandBuilder(SqlCeDataAdapter adapter)
        {
            this.adapter = adapter;
            adapter.Builder = this;
        }

        public void Dispose()
        {
            if (adapter != null && adapter.Builder == this) adapter.Builder = null;
            adapter = null;
        }
    }
}

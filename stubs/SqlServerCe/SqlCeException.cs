/*
 * Stands in for Microsoft's SQL Server Compact SqlCeException, over SQLite: the error the
 * provider throws, here also wrapping SQLite's own errors.
 */
using System;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : DbException
    {
        public SqlCeException(string message) : base(message) { }

        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }
}

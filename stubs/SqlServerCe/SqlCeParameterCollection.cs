/*
 * Stands in for Microsoft's SQL Server Compact SqlCeParameterCollection, over SQLite: the
 * parameters of one SqlCeCommand. Parameters the SQL does not use are ignored.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace System.Data.SqlServerCe
{
    public class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> List = new List<SqlCeParameter>();

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            SqlCeParameter p = new SqlCeParameter(parameterName, value);
            List.Add(p);
            return p;
        }

        // The type is not needed: SQLite stores what the value is.
        public SqlCeParameter Add(string parameterName, SqlDbType dbType)
        {
            return AddWithValue(parameterName, DBNull.Value);
        }

        public SqlCeParameter this[string parameterName]
        {
            get
            {
                foreach (SqlCeParameter p in List)
                    if (p.Named(parameterName)) return p;
                throw new IndexOutOfRangeException("The parameter " + parameterName + " is not in this collection.");
            }
        }

        public void Clear()
        {
            List.Clear();
        }

        public void RemoveAt(string parameterName)
        {
            List.Remove(this[parameterName]);
        }
    }
}

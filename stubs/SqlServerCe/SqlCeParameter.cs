/*
 * Stands in for Microsoft's SQL Server Compact SqlCeParameter, over SQLite: a name (with or
 * without '@') and a value, bound by name when the command runs.
 */
using System;

namespace System.Data.SqlServerCe
{
    public class SqlCeParameter
    {
        internal SqlCeParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; private set; }

        public object Value { get; set; }

        // Names match with or without the '@' and in any case, as SQL CE lets the code do.
        internal bool Named(string name)
        {
            return string.Equals(ParameterName.TrimStart('@'), name.TrimStart('@'), StringComparison.OrdinalIgnoreCase);
        }
    }
}

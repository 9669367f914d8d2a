/*
 * Stands in for Microsoft's SQL Server Compact SqlCeDataReader, over SQLite. It reads all rows
 * at once and closes the SQLite statement, so no read lock is held while the program keeps a
 * reader open and writes through another connection to the same file. Values come back as the
 * column's SQL CE type (Mono.Data.Sqlite maps bit, int, smallint, money, datetime ... by the
 * declared type); computed integers such as Count(*) come back as Int32, as in SQL CE.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader : DbDataReader
    {
        private readonly string[] names;
        private readonly string[] typeNames;
        private readonly Type[] types;
        private readonly Func<DataTable> schema;
        private readonly List<object[]> rows = new List<object[]>();
        private int row = -1;
        private bool closed;

        internal SqlCeDataReader(SqliteDataReader r, Func<DataTable> schema)
        {
            int n = r.FieldCount;
            names = new string[n];
            typeNames = new string[n];
            types = new Type[n];
            for (int i = 0; i < n; i++)
            {
                names[i] = r.GetName(i);
                typeNames[i] = r.GetDataTypeName(i);
                types[i] = r.GetFieldType(i);
                if (typeNames[i] == "" && types[i] == typeof(long)) types[i] = typeof(int);
            }
            this.schema = schema;
            // Unlike SQL CE's reader, which fetches rows from the engine as Read advances, this
            // stub reads every row here in the constructor, so a large result is held in memory
            // all at once.
            while (r.Read())
            {
                object[] values = new object[n];
                for (int i = 0; i < n; i++)
                {
                    object v = r.GetValue(i);
                    // An expression has no declared type: SQLite gives Int64 where SQL CE gives int.
                    if (typeNames[i] == "" && v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue)
                        v = (int)(long)v;
                    values[i] = v;
                }
                rows.Add(values);
            }
        }

        public override bool Read()
        {
            if (row < rows.Count) row++;
            return row < rows.Count;
        }

        public override object GetValue(int ordinal)
        {
            if (closed || row < 0 || row >= rows.Count)
                throw new InvalidOperationException("No data exists for the row/column.");
            return rows[row][ordinal];
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }

        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

        public override void Close() { closed = true; }

        public override DataTable GetSchemaTable() { return names.Length > 0 ? schema() : null; }

        public override int FieldCount { get { return names.Length; } }
        public override bool HasRows { get { return rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return -1; } }
        public override int Depth { get { return 0; } }
        public override bool NextResult() { return false; }
        public override string GetName(int ordinal) { return names[ordinal]; }
        public override string GetDataTypeName(int ordinal) { return typeNames[ordinal]; }
        public override Type GetFieldType(int ordinal) { return types[ordinal]; }
        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, names.Length);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }

        /// <summary>
        /// This stub always throws here, whereas SQL CE's reader copies bytes of a binary column
        /// into the buffer.
        /// </summary>
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This stub also always throws here, whereas SQL CE's reader copies characters of a text
        /// column into the buffer.
        /// </summary>
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            throw new NotSupportedException();
        }
    }
}

/*
 * Stand-in for System.Data.OleDb.OleDbDataReader (see OleDbConnection.cs): the rows of a query on
 * the SQLite file, read forward. Columns are found by name without regard to case, as in Jet;
 * NULL comes back as DBNull.Value.
 */
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader
    {
        private SqliteCommand cmd;
        private SqliteDataReader rdr;

        internal OleDbDataReader(SqliteCommand cmd)
        {
            this.cmd = cmd;
            rdr = cmd.ExecuteReader();
        }

        public bool Read()
        {
            return rdr.Read();
        }

        public int FieldCount
        {
            get { return rdr.FieldCount; }
        }

        public object this[string name]
        {
            get { return rdr[name]; }
        }

        public bool IsClosed
        {
            get { return rdr.IsClosed; }
        }

        public void Close()
        {
            rdr.Close();
            cmd.Dispose();
        }
    }
}

/*
 * Stand-in for System.Data.OleDb.OleDbCommand (see OleDbConnection.cs): runs a query on the SQLite
 * file behind an OleDbConnection. The queries the import classes send to Access read the same in
 * SQLite; the one Jet difference they rely on is the positional "?" marker, so parameters are
 * bound by position and their names are ignored, as OLE DB does.
 */
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        private OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText, Connection.Sqlite);
            foreach (object value in parameters.Values)
            {
                // A parameter without a name is bound to the next "?" in the text.
                SqliteParameter p = new SqliteParameter();
                p.Value = value;
                cmd.Parameters.Add(p);
            }
            return new OleDbDataReader(cmd);
        }

        public void Dispose()
        {
        }
    }
}

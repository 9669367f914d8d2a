/*
 * Stand-in for System.Data.OleDb.OleDbParameterCollection (see OleDbConnection.cs): keeps the
 * values in the order they were added; OLE DB binds them to the "?" markers by position.
 */
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection
    {
        private List<object> values = new List<object>();

        /// <summary>The name is not used: the value goes to the next "?" of the command.</summary>
        public void AddWithValue(string parameterName, object value)
        {
            values.Add(value);
        }

        internal List<object> Values
        {
            get { return values; }
        }
    }
}

/*
 * Sort keys of dotted item IDs: the first part padded to two characters, the second to four and
 * every later part to two, so "9.11" gives "090011" and "9.27.1" gives "09002701". getHierList
 * gives the item and its parents as a quoted list for an SQL IN clause.
 */
namespace Esta12
{
    class clsSortID
    {
        /// <summary>
        /// Returns null for an empty ID.
        /// </summary>
        public string SortID(string itemId)
        {
            if (itemId == null || itemId.Trim().Equals(string.Empty))
            {
                return null;
            }
            string[] parts = itemId.Trim().Split('.');
            string sortId = "";
            for (int i = 0; i < parts.Length; i++)
            {
                sortId = sortId + parts[i].PadLeft(i == 1 ? 4 : 2, '0');
            }
            return sortId;
        }

        /// <summary>
        /// "9.27.1" gives "'9','9.27','9.27.1'".
        /// </summary>
        public string getHierList(string itemId)
        {
            string[] parts = itemId.Replace("'", "''").Split('.');
            string id = "";
            string list = "";
            for (int i = 0; i < parts.Length; i++)
            {
                id = (i == 0) ? parts[0] : id + "." + parts[i];
                list = list + (i == 0 ? "" : ",") + "'" + id + "'";
            }
            return list;
        }
    }
}

/*
 * Common look of the program's grids, and the hiding of the key columns of the analysis grid.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Esta12
{
    class cDataGridV
    {
        public void doDGWFormat(DataGridView dgv)
        {
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font(dgv.Font, FontStyle.Bold);
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Hides the columns that only the code reads: ItemId, DBID, SortId and ID.
        /// </summary>
        public void hideCols(DataGridView dgv)
        {
            foreach (string name in new string[] { "ItemId", "DBID", "SortId", "ID" })
            {
                if (dgv.Columns.Contains(name))
                {
                    dgv.Columns[name].Visible = false;
                }
            }
        }
    }
}

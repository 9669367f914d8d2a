/*
 * Analysis constants of the current estimate (the percentages and factors in its Forms row that
 * cPostAnal reads): one grid row per constant. Save writes them with myDataAccessEst.saveAnalConst
 * and re-posts the estimate's analyses with cPostAnalEst, so the rates follow the new constants.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmAnalConstEst : Form
    {
        /// <summary>
        /// Forms column and caption of each constant, in the order of the grid rows. The text
        /// columns Misc1Text2 and Misc1Text3 name the two extra loadings of offsets 270 and 280.
        /// </summary>
        private static readonly string[,] consts = {
            { "Water", "Water charges %" },
            { "Misc3Text4", "Contractor's profit and overheads %" },
            { "OHMorth", "Overheads (MoRTH) %" },
            { "Misc2Text4", "T and P charges %" },
            { "Misc3Text1", "Additional cartage %" },
            { "Misc3Text2", "Cartage %" },
            { "Misc3Text3", "Handling charges %" },
            { "Misc1Text2", "Extra loading 1: text" },
            { "Misc2Text1", "Extra loading 1 %" },
            { "Misc1Text3", "Extra loading 2: text" },
            { "Misc2Text2", "Extra loading 2 %" },
            { "NITText3", "VAT %" },
            { "NITText4", "Labour cess %" },
            { "quary", "Quarry factor" },
            { "soil", "Soil factor" },
            { "flyash", "Fly ash factor" },
            { "preCast", "Pre-cast factor" },
            { "BOM", "BOM factor" } };

        public frmAnalConstEst()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty number shows as 0, because saveAnalConst parses most of them with no default.
        /// </summary>
        private void frmAnalConstEst_Load(object sender, EventArgs e)
        {
            try
            {
                cDataGridV dgv = new cDataGridV();
                dgv.doDGWFormat(dataGridView1);
                myDataAccessEst mda = new myDataAccessEst();
                SqlCeDataReader dr = mda.getAnalConst(GlobalClass.cnEstCurrent);
                if (dr.Read())
                {
                    // Grid row i is filled from consts[i], so row order always matches the table;
                    // constText depends on that to find a constant by its row index. If
                    // getAnalConst returns no row, the grid stays empty.
                    for (int i = 0; i < consts.GetLength(0); i++)
                    {
                        object v = dr[consts[i, 0]];
                        string s = v.ToString();
                        // The Misc1 columns are the two text captions, so a null there stays blank
                        // (DBNull prints as an empty string). Every other null, such as a missing
                        // Soil factor, becomes "0".
                        if (v.Equals(DBNull.Value) && !consts[i, 0].StartsWith("Misc1"))
                        {
                            s = "0";
                        }
                        // The caption goes in the first cell and the value in the second, which is
                        // the cell constText reads back.
                        dataGridView1.Rows.Add(consts[i, 1], s);
                    }
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmAnalConstEst_Load");
            }
        }

        /// <summary>
        /// Looks up the column's index in consts and returns the second cell of the grid row at
        /// that index. A null cell or a column not in consts gives "". If Load added no rows,
        /// Rows[i] throws, and btnSave_Click shows the error instead of saving.
        /// </summary>
        private string constText(string column)
        {
            for (int i = 0; i < consts.GetLength(0); i++)
            {
                if (consts[i, 0].Equals(column))
                {
                    object v = dataGridView1.Rows[i].Cells[1].Value;
                    return v == null ? "" : v.ToString();
                }
            }
            return "";
        }

        internal void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell that is still being edited, so a value typed without leaving the
                // cell is read by constText. Without this, the last edit would be saved as its old
                // value.
                dataGridView1.EndEdit();
                // Every constant is copied as text; saveAnalConst decides how each is stored.
                cAnalConst ac = new cAnalConst();
                ac.M1T2 = constText("Misc1Text2");
                ac.M1T3 = constText("Misc1Text3");
                ac.M2T1 = constText("Misc2Text1");
                ac.M2T2 = constText("Misc2Text2");
                ac.M2T4 = constText("Misc2Text4");
                ac.M3T1 = constText("Misc3Text1");
                ac.M3T2 = constText("Misc3Text2");
                ac.M3T3 = constText("Misc3Text3");
                ac.M3T4 = constText("Misc3Text4");
                ac.NITText3 = constText("NITText3");
                ac.NITText4 = constText("NITText4");
                ac.quary = constText("quary");
                ac.soil = constText("soil");
                ac.flyash = constText("flyash");
                ac.preCast = constText("preCast");
                ac.BOM = constText("BOM");
                ac.OHMorth = constText("OHMorth");
                ac.Water = constText("Water");
                myDataAccessEst mda = new myDataAccessEst();
                // The constants are saved before UpdateAnal runs, so the re-posting uses the new
                // values. If the save throws, the catch skips the re-post and the success message.
                mda.saveAnalConst(GlobalClass.cnEstCurrent, ac);

                // The wait cursor covers only the re-posting, which walks the estimate's analyses.
                Cursor.Current = Cursors.WaitCursor;
                cPostAnalEst anal = new cPostAnalEst();
                anal.UpdateAnal(false);
                Cursor.Current = Cursors.Default;
                // This message is reached only after both the save and the re-post succeed.
                MessageBox.Show("Analysis updated successfully", "Update Analysis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnSave_Click");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Stamp: the office headings the reports print (Branch, through myDataAccessEst.getBranch and
 * updateBranch with clsBranch, and the five office stamps Stamp1 to Stamp5), the designations with
 * their stamp texts (Signs) and which designation signs each cell of each report (RepsSigns), all
 * on the current estimate. Saving the headings rebuilds Signs from the five office stamps
 * (cRepSigns.delAllSigns, then getStmpBrn: EE, AE, JE, SE, CE), as importing an estimate does, so
 * a designation added in the list beyond those five is dropped then.
 * frmShowReport then reads the stamps of its report number (cRepsSigns.getRepsStamps).
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmEstBranch : Form
    {
        /// <summary>Branch columns shown in dgBranch, one row each, in this order.</summary>
        static readonly string[] fields = { "State", "Branch", "Division", "SubDivision", "Govt", "Dept", "Doc", "Label1", "Label2", "Stamp1", "Stamp2", "Stamp3", "Stamp4", "Stamp5" };
        /// <summary>
        /// Pairs index-for-index with fields. value(i) depends on this order: rows 0 to 8 are the
        /// headings and rows 9 to 13 are Stamp1 to Stamp5.
        /// </summary>
        static readonly string[] captions = { "State", "Branch", "Division", "Sub-Division", "Government", "Department", "Document", "Label 1", "Label 2", "Stamp EE", "Stamp AE", "Stamp JE", "Stamp SE", "Stamp CE" };
        /// <summary>
        /// Shared by every handler below for reports, designations and cell assignments, always on
        /// GlobalClass.cnEstCurrent.
        /// </summary>
        cRepsSigns rs = new cRepsSigns();

        public frmEstBranch()
        {
            InitializeComponent();
        }

        private void frmEstBranch_Load(object sender, EventArgs e)
        {
            try
            {
                myDataAccessEst da = new myDataAccessEst();
                SqlCeDataReader dr = da.getBranch(GlobalClass.cnEstCurrent);
                // Only the first Branch row is shown. With no row, dgBranch stays empty and the
                // check box keeps its default.
                if (dr.Read())
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dgBranch.Rows.Add(captions[i], dr[fields[i]].ToString());
                    }
                    // A null UserType leaves the box unchecked; any other value is converted to a
                    // bool.
                    chkShowHeader.Checked = dr["UserType"] != DBNull.Value && Convert.ToBoolean(dr["UserType"]);
                }
                // The reader is closed before loadSigns and getReps use the same connection.
                dr.Close();
                loadSigns();
                // Binding the report list selects its first report, so cbRep_SelectedIndexChanged
                // fills dgCells without a separate call.
                cbRep.DataSource = rs.getReps(GlobalClass.cnEstCurrent);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmEstBranch_Load");
            }
        }

        /// <summary>
        /// Reads the Text column of row i. Convert.ToString turns an empty cell into an empty
        /// string rather than null.
        /// </summary>
        private string value(int i)
        {
            return Convert.ToString(dgBranch.Rows[i].Cells[1].Value);
        }

        internal void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                clsBranch cb = new clsBranch();
                cb.State = value(0);
                cb.Branch = value(1);
                cb.Division = value(2);
                cb.SubDivision = value(3);
                cb.Govt = value(4);
                cb.Dept = value(5);
                cb.Doc = value(6);
                cb.Label1 = value(7);
                cb.Label2 = value(8);
                cb.ShowHeader = chkShowHeader.Checked;
                myDataAccessEst da = new myDataAccessEst();
                da.updateBranch(GlobalClass.cnEstCurrent, cb);

                // The five stamps are written by their own command, not through clsBranch. With no
                // Where clause it sets them on every Branch row.
                SqlCeCommand cmd = new SqlCeCommand("Update Branch Set Stamp1 = @Stamp1, Stamp2 = @Stamp2, Stamp3 = @Stamp3, Stamp4 = @Stamp4, Stamp5 = @Stamp5", GlobalClass.cnEstCurrent);
                for (int i = 1; i <= 5; i++)
                {
                    // For example, i = 1 binds Stamp1 to value(9), the "Stamp EE" row, and i = 5
                    // binds Stamp5 to value(13), "Stamp CE".
                    cmd.Parameters.AddWithValue("Stamp" + i, value(8 + i));
                }
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                // This runs after the stamp update, so getStmpBrn rebuilds Signs from the stamps
                // just saved. Running it earlier would rebuild from the old ones.
                cRepSigns sg = new cRepSigns();
                sg.delAllSigns();
                sg.getStmpBrn(GlobalClass.cnEstCurrent);
                // Refreshes the list so it shows the rebuilt designations.
                loadSigns();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bSave_Click");
            }
        }

        private void loadSigns()
        {
            dgSigns.DataSource = rs.getSigns(GlobalClass.cnEstCurrent);
        }

        private void dgSigns_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            txtDesig.Text = dgSigns.Rows[e.RowIndex].Cells["Desig"].Value.ToString();
            txtStamp.Text = dgSigns.Rows[e.RowIndex].Cells["Stamp"].Value.ToString();
        }

        internal void bAdd_Click(object sender, EventArgs e)
        {
            // Checked before insert so one designation never gets two rows.
            if (rs.desigExists(GlobalClass.cnEstCurrent, txtDesig.Text))
            {
                MessageBox.Show(this, "Designation " + txtDesig.Text + " already exists", "Add",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            rs.addDesig(GlobalClass.cnEstCurrent, txtDesig.Text, txtStamp.Text);
            // Each add, update and delete reloads the list from the table, keeping dgSigns in step
            // with it.
            loadSigns();
        }

        internal void bUpdate_Click(object sender, EventArgs e)
        {
            rs.updateDesig(GlobalClass.cnEstCurrent, txtDesig.Text, txtStamp.Text);
            loadSigns();
        }

        internal void bDelete_Click(object sender, EventArgs e)
        {
            // Delete is refused while any RepsSigns row still names this designation.
            if (rs.desigExistsInReps(GlobalClass.cnEstCurrent, txtDesig.Text))
            {
                MessageBox.Show(this, "Designation " + txtDesig.Text + " signs report cells; give those cells another first", "Delete",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            rs.deleteDesig(GlobalClass.cnEstCurrent, txtDesig.Text);
            loadSigns();
        }

        /// <summary>The cells of the chosen report with the designation signing each.</summary>
        private void cbRep_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so a null selection leaves an empty grid instead of the previous
                // report's cells.
                dgCells.Rows.Clear();
                if (cbRep.SelectedValue == null) return;
                SqlCeDataAdapter da = new SqlCeDataAdapter("Select CellNo, Desig From RepsSigns Where RepID = @RepID Order By CellNo", GlobalClass.cnEstCurrent);
                da.SelectCommand.Parameters.AddWithValue("RepID", cbRep.SelectedValue);
                DataTable dt = new DataTable();
                da.Fill(dt);
                da.Dispose();
                foreach (DataRow dr in dt.Rows)
                {
                    // A null Desig becomes an empty string through DBNull's ToString.
                    dgCells.Rows.Add(dr["CellNo"].ToString(), dr["Desig"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "cbRep_SelectedIndexChanged");
            }
        }

        internal void bSaveCells_Click(object sender, EventArgs e)
        {
            // Every grid row is written back individually, keyed by report ID and its CellNo.
            // Convert.ToString turns a cleared designation cell into an empty string.
            string repID = cbRep.SelectedValue.ToString();
            foreach (DataGridViewRow row in dgCells.Rows)
            {
                rs.updateRepsSign(GlobalClass.cnEstCurrent, repID, row.Cells[0].Value.ToString(), Convert.ToString(row.Cells[1].Value));
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

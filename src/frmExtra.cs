/*
 * Extra items of the agreed estimate: extra-item statements (authority, closed), their items taken
 * from the schedule, their analyses and rates (frmJust on the Ext tables), measurements, totals and
 * the statement reports. frmControlPanel routes the tables to ExtraItems, Extra and Ext* before
 * opening it; GlobalClass.subID is the number of the statement shown.
 */
using System;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmExtra : Form
    {
        public frmExtra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On opening, the form selects the statement numbered one below what newSubID returns; if
        /// newSubID returns 4, the row with SubID 3 is chosen.
        /// </summary>
        private void frmExtra_Load(object sender, EventArgs e)
        {
            try
            {
                loadStmts(new cExtra().newSubID() - 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmExtra_Load");
            }
        }

        /// <summary>
        /// Rebinds the statement list from the database and makes the row with the given SubID
        /// current. If no row matches, the current row stays where the new binding put it. If
        /// several rows match, the last one wins, because the loop does not stop at the first
        /// match.
        /// </summary>
        private void loadStmts(int subID)
        {
            dgStmts.DataSource = new cExtra().getExtraList();
            foreach (DataGridViewRow r in dgStmts.Rows)
            {
                if (Convert.ToInt32(r.Cells["SubID"].Value) == subID)
                {
                    dgStmts.CurrentCell = r.Cells[0];
                }
            }
            // Called here as well as from the selection event, so the authority, closed box and
            // items are refreshed even when no row matched and the selection did not move.
            showStmt();
        }

        /// <summary>
        /// Sets GlobalClass.subID, which the save, delete, add, totals, analysis and report actions
        /// all read, so they act on the statement shown last. With no current row, only the items
        /// grid is cleared; subID and the authority text keep their old values.
        /// </summary>
        private void showStmt()
        {
            if (dgStmts.CurrentRow == null)
            {
                dgItems.DataSource = null;
                return;
            }
            GlobalClass.subID = Convert.ToInt32(dgStmts.CurrentRow.Cells["SubID"].Value);
            txtAuthority.Text = dgStmts.CurrentRow.Cells["Authority"].Value.ToString();
            chkClosed.Checked = Convert.ToBoolean(dgStmts.CurrentRow.Cells["Closed"].Value);
            // Items are read from the ExtraItems table by statement number.
            dgItems.DataSource = new cExtra().getExtraItems(GlobalClass.subID, "ExtraItems");
        }

        private void dgStmts_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                showStmt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dgStmts_SelectionChanged");
            }
        }

        internal void bNew_Click(object sender, EventArgs e)
        {
            try
            {
                cExtra x = new cExtra();
                // The number is taken before the statement is added so the reload can select the
                // new row. A new statement takes whatever authority is in the text box at that
                // moment.
                int subID = x.newSubID();
                x.addExtra(txtAuthority.Text, subID);
                loadStmts(subID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bNew_Click");
            }
        }

        internal void btnSaveStmt_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgStmts.CurrentRow == null)
                {
                    return;
                }
                cExtra x = new cExtra();
                // The authority is saved against the row's ID column, while the closed flag in the
                // next line is keyed by SubID; both must refer to the same row.
                x.updateExtra(txtAuthority.Text, Convert.ToInt32(dgStmts.CurrentRow.Cells["ID"].Value));
                x.updateClosed(GlobalClass.subID, chkClosed.Checked);
                // Reloading keeps the same statement selected after the grid is rebound.
                loadStmts(GlobalClass.subID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnSaveStmt_Click");
            }
        }

        /// <summary>
        /// Removes the statement, its items and its analyses.
        /// </summary>
        internal void bDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgStmts.CurrentRow == null)
                {
                    return;
                }
                if (MessageBox.Show("Delete Statement No. " + GlobalClass.subID + "?", "Delete Statement", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                new cExtra().delExtraItemStmt(GlobalClass.subID, "ExtraItems");
                // Runs after the statement's items are removed, so the analysis is initialised
                // without them.
                new cCopyAnalysis().initAnalysis();
                // Selects the statement numbered one below what newSubID now returns, the same
                // rule used on load.
                loadStmts(new cExtra().newSubID() - 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bDelete_Click");
            }
        }

        internal void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                dgMaster.DataSource = new myDataAccess().getItems4AddLike(txtFind.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnFind_Click");
            }
        }

        /// <summary>
        /// Adds the selected schedule items and headings to the statement, unless it is closed.
        /// </summary>
        internal void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The closed flag is read from cExtra, not from chkClosed, so a box ticked but not
                // yet saved does not block the add.
                if (new cExtra().isClosed())
                {
                    MessageBox.Show("Statement No. " + GlobalClass.subID + " is closed", "Add Items");
                    return;
                }
                cdCopyItem c = new cdCopyItem();
                // The source table must be set before any row is copied; its name depends on
                // GlobalClass.DBID.
                c.srcTable = "Items" + GlobalClass.DBID;
                foreach (DataGridViewRow r in dgMaster.SelectedRows)
                {
                    // Only rows whose GorI is "5" are added as items with their lead type; every
                    // other selected row is added as a sub-heading.
                    if (r.Cells["GorI"].Value.ToString().Equals("5"))
                    {
                        c.addItem("ExtraItems", GlobalClass.subID, r.Cells["ItemId"].Value.ToString(), Convert.ToByte(r.Cells["LeadType"].Value));
                    }
                    else
                    {
                        c.addSubHead("ExtraItems", GlobalClass.subID, r.Cells["ItemId"].Value.ToString());
                    }
                }
                // Missing headings are filled in before serial numbering, so the new headings are
                // numbered too.
                c.addMissingSHead("ExtraItems", GlobalClass.subID);
                new cdSLNo().doSLNoSub("ExtraItems", GlobalClass.subID);
                showStmt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnAdd_Click");
            }
        }

        /// <summary>
        /// Copies the analyses of the statement's new items into the Ext tables and posts them, as
        /// the first visit to the estimate's justification does, then opens frmJust on them.
        /// </summary>
        internal void bAnal_Click(object sender, EventArgs e)
        {
            try
            {
                new cCopyAnalysis().doCopyAnalysis();
                // The order is copy, then distribute lead, then update, so the lead is spread over
                // the newly copied analyses before they are posted.
                new cEstMat().DistrbLeadInAnal();
                new cPostAnalEst().UpdateAnal(false);
                frmJust f = new frmJust();
                f.MdiParent = MdiParent;
                f.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bAnal_Click");
            }
        }

        internal void bMeas_Click(object sender, EventArgs e)
        {
            frmEstMeas f = new frmEstMeas();
            // Both the measurement form and the report form are given the same ItemIN value, 2.
            f.ItemIN = 2;
            f.MdiParent = MdiParent;
            f.Show();
        }

        /// <summary>
        /// Amounts, sub-totals and the total of the statement; the total is also stored as the
        /// statement's amount.
        /// </summary>
        internal void bTotals_Click(object sender, EventArgs e)
        {
            try
            {
                cEstSubTotals t = new cEstSubTotals();
                t.updateAmount("ExtraItems", GlobalClass.subID);
                t.EstSubTotals();
                t.EstTotals();
                // The reload shows the stored total in the statement row.
                loadStmts(GlobalClass.subID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bTotals_Click");
            }
        }

        internal void report_Click(object sender, EventArgs e)
        {
            // Several menu items share this handler; each one carries its report number in its
            // Tag. A missing Tag converts to 0.
            GlobalClass.ReportNo = Convert.ToInt32(((ToolStripItem)sender).Tag);
            frmShowReport f = new frmShowReport();
            f.ItemIN = 2;
            f.MdiParent = MdiParent;
            f.Show();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Substituted items of the agreed estimate: substituted-item statements (authority, closed), the
 * pairs of an estimate item (EstItems2) and the schedule item put in its place (SubsItems), their
 * quantities, leads and rates, analyses and rates (frmJust on the Subs tables), measurements and
 * the statement reports. frmControlPanel routes the items table to SubsItems and the header table
 * to Subs before opening it; GlobalClass.subID is the number of the statement shown.
 */
using System;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmSubs : Form
    {
        public frmSubs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the estimate-item picker from EstItems, then opens on the statement numbered one
        /// below what newSubID would hand out next. If no statement has that number, the grid keeps
        /// the row it made current on binding.
        /// </summary>
        private void frmSubs_Load(object sender, EventArgs e)
        {
            try
            {
                dgEst.DataSource = new cExtra().getExtraItems(1, "EstItems");
                loadStmts(new cExtra().newSubID() - 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmSubs_Load");
            }
        }

        /// <summary>
        /// Rebinds the statement list and makes current the row whose SubID equals subID. If no row
        /// matches, the row the grid chose on binding stays current. Moving CurrentCell can raise
        /// SelectionChanged, which already calls showStmt; the closing call also covers the case
        /// where the current row did not change.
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
            showStmt();
        }

        /// <summary>
        /// The estimate item's quantity and the substitute's quantity, lead, rate and remark can be
        /// edited in the grid.
        /// </summary>
        private void showStmt()
        {
            // With no statement, the items grid is emptied, but GlobalClass.subID keeps its
            // previous value.
            if (dgStmts.CurrentRow == null)
            {
                dgItems.DataSource = null;
                return;
            }
            // The handlers below pass this number on to save, delete and total the statement, so
            // it must match the current row.
            GlobalClass.subID = Convert.ToInt32(dgStmts.CurrentRow.Cells["SubID"].Value);
            txtAuthority.Text = dgStmts.CurrentRow.Cells["Authority"].Value.ToString();
            chkClosed.Checked = Convert.ToBoolean(dgStmts.CurrentRow.Cells["Closed"].Value);
            dgItems.DataSource = new cSubs().getSubsItems(GlobalClass.subID);
            foreach (DataGridViewColumn c in dgItems.Columns)
            {
                // Every column not named here is locked. For example, SGorI and EstItemId stay
                // read-only while SQty can be edited.
                c.ReadOnly = Array.IndexOf(new string[] { "Qty", "SQty", "SLead", "SAgreedPrice", "SHBDescr" }, c.Name) < 0;
            }
        }

        internal void dgStmts_SelectionChanged(object sender, EventArgs e)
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

        /// <summary>
        /// The new statement takes whatever authority text is in the box. It is then reloaded and
        /// selected by its new number.
        /// </summary>
        internal void bNew_Click(object sender, EventArgs e)
        {
            try
            {
                cExtra x = new cExtra();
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
                // The header row is updated by its ID column, while the closed flag is updated by
                // the statement number.
                x.updateExtra(txtAuthority.Text, Convert.ToInt32(dgStmts.CurrentRow.Cells["ID"].Value));
                x.updateClosed(GlobalClass.subID, chkClosed.Checked);
                loadStmts(GlobalClass.subID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnSaveStmt_Click");
            }
        }

        /// <summary>
        /// Removes the statement, both sides of its items and its analyses.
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
                // Only the statement number and the SubsItems table are passed here. routeAnalysis
                // must run before initAnalysis so that initAnalysis works on the Subs analysis
                // tables.
                new cExtra().delExtraItemStmt(GlobalClass.subID, "SubsItems");
                routeAnalysis();
                new cCopyAnalysis().initAnalysis();
                // After the delete, this selects the statement one below the next free number, as
                // on load.
                loadStmts(new cExtra().newSubID() - 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bDelete_Click");
            }
        }

        /// <summary>
        /// Shows the message and returns true when isClosed reports a closed statement. Add,
        /// delete-item and save then return early.
        /// </summary>
        private bool closed()
        {
            if (new cExtra().isClosed())
            {
                MessageBox.Show("Statement No. " + GlobalClass.subID + " is closed", "Substituted Items");
                return true;
            }
            return false;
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
        /// Puts the chosen schedule item in place of the chosen estimate item: the estimate item
        /// goes to EstItems2 and the schedule item to SubsItems, both under the next serial number
        /// of the statement.
        /// </summary>
        internal void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgEst.CurrentRow == null || dgMaster.CurrentRow == null || closed())
                {
                    return;
                }
                // The next pair number is one more than the count of substitute rows (SGorI "5").
                // For example, with two substitutes already listed, pairs = 3.
                int pairs = 1;
                foreach (DataGridViewRow r in dgItems.Rows)
                {
                    if (r.Cells["SGorI"].Value.ToString().Equals("5"))
                    {
                        pairs++;
                    }
                }
                cSubsItemAdd a = new cSubsItemAdd();
                // Switching tableEstItems before each call makes addThisItem write the estimate
                // item into EstItems2 and the schedule item into SubsItems. Both go in under the
                // same pair number, so the two sides line up. The switch leaves the table at
                // SubsItems again.
                GlobalClass.tableEstItems = "EstItems2";
                // The estimate item is read from EstItems over the current estimate connection.
                a.addThisItem(GlobalClass.estName, "EstItems", dgEst.CurrentRow.Cells["SortID"].Value.ToString(), "0", pairs.ToString(), GlobalClass.cnEstCurrent);
                GlobalClass.tableEstItems = "SubsItems";
                // The schedule item is read from the Items table of database DBID over the master
                // connection.
                a.addThisItem(GlobalClass.DBID, "Items" + GlobalClass.DBID, dgMaster.CurrentRow.Cells["SortID"].Value.ToString(), "0", pairs.ToString(), GlobalClass.cnMaster);
                a.doSlNo();
                showStmt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnAdd_Click");
            }
        }

        internal void btnDelItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgItems.CurrentRow == null || closed())
                {
                    return;
                }
                new cSubs().delSubsItem(dgItems.CurrentRow.Cells["EstItemId"].Value.ToString());
                showStmt();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnDelItem_Click");
            }
        }

        /// <summary>
        /// DBNull becomes 0. Any other value goes through Convert.ToDecimal, so non-numeric text
        /// throws and lands in the caller's message box.
        /// </summary>
        private static decimal num(object o)
        {
            return o is DBNull ? 0 : Convert.ToDecimal(o);
        }

        /// <summary>
        /// Saves the grid's quantities, leads, rates and remarks, then prices the substitutes from
        /// their leads and stores the statement's amount.
        /// </summary>
        internal void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (closed())
                {
                    return;
                }
                cSubs s = new cSubs();
                foreach (DataGridViewRow r in dgItems.Rows)
                {
                    // The estimate side is saved only when both its ID and quantity are present.
                    if (!(r.Cells["EID"].Value is DBNull) && !(r.Cells["Qty"].Value is DBNull))
                    {
                        s.updateSubsEstItem(Convert.ToInt64(r.Cells["EID"].Value), num(r.Cells["Qty"].Value));
                    }
                    // Lead, quantity, rate and remark are saved only for substitute rows, keyed by
                    // their ID.
                    if (r.Cells["SGorI"].Value.ToString().Equals("5"))
                    {
                        s.updateSubsSubItem(Convert.ToInt64(r.Cells["ID"].Value), num(r.Cells["SLead"].Value), num(r.Cells["SQty"].Value), num(r.Cells["SAgreedPrice"].Value), r.Cells["SHBDescr"].Value.ToString());
                    }
                }
                // Pricing from leads and the statement amount run once, after every row has been
                // written.
                s.updateLeadPriceAmount(GlobalClass.subID);
                loadStmts(GlobalClass.subID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bSave_Click");
            }
        }

        /// <summary>
        /// frmControlPanel routes only the items and header tables for this module.
        /// </summary>
        private void routeAnalysis()
        {
            // Points the five analysis tables at their Subs versions. bDelete_Click and
            // bAnal_Click both call this before using cCopyAnalysis.
            GlobalClass.tableAnalysis = "SubsAnalysis";
            GlobalClass.tableMaterials = "SubsMaterials";
            GlobalClass.tableAnalHier = "SubsAnalHier";
            GlobalClass.tableAnalItems = "SubsAnalItems";
            GlobalClass.tableMatItems = "SubsMatItems";
        }

        /// <summary>
        /// Copies the analyses of the statement's new substitutes into the Subs tables and posts
        /// them, then opens frmJust on them.
        /// </summary>
        internal void bAnal_Click(object sender, EventArgs e)
        {
            try
            {
                routeAnalysis();
                // The order is copy, spread leads over the analyses, and post them
                // (UpdateAnal(false)). Only then does frmJust open on the result.
                new cCopyAnalysis().doCopyAnalysis();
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
            // ItemIN = 3 is the same value the report form receives from this module.
            f.ItemIN = 3;
            f.MdiParent = MdiParent;
            // Totals are recomputed when the measurements form closes. The IsDisposed check skips
            // this if this form was closed first, since its grids would be gone.
            f.FormClosed += delegate { if (!IsDisposed) doTotals(); };
            f.Show();
        }

        private void doTotals()
        {
            try
            {
                new cSubs().updateLeadPriceAmount(GlobalClass.subID);
                loadStmts(GlobalClass.subID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doTotals");
            }
        }

        internal void report_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds the report number: "17" for the statement and "1001" for
            // measurements.
            GlobalClass.ReportNo = Convert.ToInt32(((ToolStripItem)sender).Tag);
            frmShowReport f = new frmShowReport();
            f.ItemIN = 3;
            f.MdiParent = MdiParent;
            f.Show();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

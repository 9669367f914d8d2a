/*
 * Items of the open estimate. The upper grid picks schedule items and headings, by chapter
 * (myDataAccess.getItems4Add) or by item number (getItems4AddLike); Add copies the selected ones
 * into the estimate table routed in GlobalClass.tableEstItems (cdCopyItem, with the missing main
 * heads). The lower grid lists the estimate's rows of the current sub-estimate; a quantity typed
 * there is stored with cdEstItems.updateQty. After every change the serial numbers (cdSLNo) and
 * amounts, sub-totals and totals (cEstSubTotals) are remade. With sub-estimates (EstItems1) the
 * sub-estimate number sets GlobalClass.subID, and each item is also entered once in the main
 * EstItems, which cEstSubTotals fills from the sub-estimates. Also: delete a row with its
 * analysis, scale all measurements, the measurement sheet (frmEstMeas, ItemIN 1) and the
 * sub-estimate reports 10009 and 10008. Opened by frmControlPanel.showEstItems and by
 * frmEstFormat for a new estimate, with the tables already routed.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmEstItems : Form
    {
        public frmEstItems()
        {
            InitializeComponent();
        }

        private void frmEstItems_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the EstItems1 table holds sub-estimates; otherwise everything is SubID 1.
                nudSub.Enabled = GlobalClass.tableEstItems.Equals("EstItems1");
                bRepSub.Enabled = nudSub.Enabled;
                bRepSubA.Enabled = nudSub.Enabled;
                if (!nudSub.Enabled || GlobalClass.subID < 1)
                {
                    GlobalClass.subID = 1;
                }
                nudSub.Value = GlobalClass.subID;
                nudSub.ValueChanged += new EventHandler(nudSub_ValueChanged);

                cEditItem ce = new cEditItem();
                cbGroup.DisplayMember = "Descr";
                cbGroup.ValueMember = "ItemID";
                cbGroup.DataSource = ce.listMainSubItems(1);
                cbGroup.SelectedIndexChanged += new EventHandler(cbGroup_SelectedIndexChanged);
                cbGroup_SelectedIndexChanged(null, EventArgs.Empty);
                loadEst();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmEstItems_Load");
            }
        }

        private void cbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbGroup.SelectedValue != null)
                {
                    myDataAccess da = new myDataAccess();
                    showItems(da.getItems4Add(Convert.ToInt32(cbGroup.SelectedValue)));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "cbGroup_SelectedIndexChanged");
            }
        }

        internal void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                myDataAccess da = new myDataAccess();
                showItems(da.getItems4AddLike(txtFind.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnFind_Click");
            }
        }

        /// <summary>
        /// Shows the schedule rows, with Already marking those the current sub-estimate has.
        /// </summary>
        private void showItems(DataTable dt)
        {
            cdCopyItem ci = new cdCopyItem();
            foreach (DataRow r in dt.Rows)
            {
                r["Already"] = ci.ItemFound(r["SortID"].ToString(), GlobalClass.tableEstItems) ? "Y" : "";
            }
            dgItems.DataSource = dt;
            dgItems.Columns["DBID"].Visible = false;
            dgItems.Columns["SortId"].Visible = false;
            dgItems.Columns["EFDescr"].Width = 400;
        }

        /// <summary>
        /// Lists the estimate rows of the current sub-estimate in the order the reports use.
        /// </summary>
        private void loadEst()
        {
            string sql = "Select ID, SLNo, ItemId, EFDescr, EUnit, Qty, OriginalPrice, OriginalAmount, GorI, SortId, GroupId, Occurs From " +
                GlobalClass.tableEstItems + " Where SubID = @SubID Order By ItemNo, " + (GlobalClass.Order.Equals("O") ? "ID" : "SortId");
            SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
            cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
            SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
            DataTable dt = new DataTable();
            da.Fill(dt);
            da.Dispose();
            dgEst.DataSource = dt;
            foreach (DataGridViewColumn c in dgEst.Columns)
            {
                c.ReadOnly = !c.Name.Equals("Qty");
            }
            foreach (string c in new string[] { "ID", "GorI", "SortId", "GroupId", "Occurs" })
            {
                dgEst.Columns[c].Visible = false;
            }
            dgEst.Columns["EFDescr"].Width = 400;
        }

        /// <summary>
        /// Renumbers and recomputes the amounts, sub-totals, totals and grand total, then reloads.
        /// </summary>
        internal void doTotals()
        {
            try
            {
                cdSLNo sl = new cdSLNo();
                sl.EstSLNo();
                cEstSubTotals st = new cEstSubTotals();
                st.updateAmount(GlobalClass.tableEstItems, GlobalClass.subID);
                st.EstSubTotals();
                st.EstTotals();
                loadEst();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doTotals");
            }
        }

        /// <summary>
        /// Copies the selected schedule rows in. An item already in the sub-estimate is refused,
        /// unless it is a lead item, which cdCopyItem adds as a further occurrence.
        /// </summary>
        internal void bAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string tab = GlobalClass.tableEstItems;
                bool toMain = GlobalClass.subest && tab.Equals("EstItems1");
                cdCopyItem ci = new cdCopyItem();
                ci.srcTable = "Items" + GlobalClass.DBID;
                foreach (DataGridViewRow r in dgItems.SelectedRows)
                {
                    string id = r.Cells["ItemId"].Value.ToString();
                    object lt = r.Cells["LeadType"].Value;
                    byte lead = lt.Equals(DBNull.Value) ? (byte)0 : Convert.ToByte(lt);
                    if (r.Cells["GorI"].Value.ToString().Equals("5"))
                    {
                        if (lead == 0 && ci.ItemFound(r.Cells["SortId"].Value.ToString(), tab))
                        {
                            MessageBox.Show(this, "Item " + id + " is already in the estimate", "Item Found",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }
                        ci.addItem(tab, GlobalClass.subID, id, lead);
                        if (toMain)
                        {
                            ci.addItem("EstItems", 1, id, lead);
                            ci.addSubHead("EstItems", 1, id.Split('.')[0]);
                        }
                    }
                    else
                    {
                        ci.addSubHead(tab, GlobalClass.subID, id);
                        if (toMain)
                        {
                            ci.addSubHead("EstItems", 1, id);
                        }
                    }
                }
                ci.addMissingSHead(tab, GlobalClass.subID);
                doTotals();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bAdd_Click");
            }
        }

        /// <summary>
        /// Deletes the current row: an item with its analysis, or a heading with every row and
        /// analysis under its sort key. The group's sub-total is dropped and remade if items remain.
        /// </summary>
        internal void bDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow r = dgEst.CurrentRow;
                int gori = r == null ? 0 : Convert.ToInt32(r.Cells["GorI"].Value);
                if (gori < 1 || gori > 5)
                {
                    return;
                }
                string id = r.Cells["ItemId"].Value.ToString();
                DialogResult result = MessageBox.Show(this, "Are you sure to delete " + id, "Confirmation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result != DialogResult.Yes)
                {
                    return;
                }
                string sortID = r.Cells["SortId"].Value.ToString();
                cCopyAnalysis ca = new cCopyAnalysis();
                SqlCeCommand cmd = new SqlCeCommand("", GlobalClass.cnEstCurrent);
                if (gori == 5)
                {
                    ca.deleteAnalysis(id, r.Cells["Occurs"].Value.ToString());
                    cmd.CommandText = "Delete " + GlobalClass.tableEstItems + " Where ID = @ID";
                    cmd.Parameters.AddWithValue("ID", r.Cells["ID"].Value);
                }
                else
                {
                    ca.deleteAnalysis(sortID);
                    cmd.CommandText = "Delete " + GlobalClass.tableEstItems + " Where SubID = @SubID And SortID Like @SortID";
                    cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                    cmd.Parameters.AddWithValue("SortID", sortID + "%");
                }
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                string gid = r.Cells["GroupId"].Value.ToString();
                cEstSubTotals st = new cEstSubTotals();
                st.subTotalDel((gid.Length == 1 ? "0" + gid : gid) + "9999", GlobalClass.tableEstItems, GlobalClass.subID, 0);
                doTotals();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bDelete_Click");
            }
        }

        internal void dgEst_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow r = dgEst.Rows[e.RowIndex];
                if (dgEst.Columns[e.ColumnIndex].Name.Equals("Qty") && r.Cells["GorI"].Value.ToString().Equals("5"))
                {
                    object q = r.Cells["Qty"].Value;
                    cdEstItems ei = new cdEstItems();
                    ei.updateQty(Convert.ToInt64(r.Cells["ID"].Value), q.Equals(DBNull.Value) ? 0 : Convert.ToDecimal(q));
                    // The grid is reloaded after the edit has ended.
                    BeginInvoke(new MethodInvoker(doTotals));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dgEst_CellEndEdit");
            }
        }

        private void nudSub_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalClass.subID = (int)nudSub.Value;
                loadEst();
                cbGroup_SelectedIndexChanged(null, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "nudSub_ValueChanged");
            }
        }

        /// <summary>
        /// Multiplies every measurement of the sub-estimate's items by the factor; the items take
        /// the new sums as their quantities.
        /// </summary>
        internal void btnMult_Click(object sender, EventArgs e)
        {
            try
            {
                cdEstItemsM em = new cdEstItemsM();
                em.doMultQtyInMeas(1, Convert.ToDecimal(txtFactor.Text));
                doTotals();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnMult_Click");
            }
        }

        /// <summary>
        /// Opens the measurement sheet of the estimate items; the amounts and totals are remade
        /// when it closes.
        /// </summary>
        internal void bMeas_Click(object sender, EventArgs e)
        {
            frmEstMeas frm = new frmEstMeas();
            frm.ItemIN = 1;
            frm.MdiParent = MdiParent;
            frm.FormClosed += delegate { if (!IsDisposed) doTotals(); };
            frm.Show();
        }

        private void bTotals_Click(object sender, EventArgs e)
        {
            doTotals();
        }

        private void showRep(int reportNo)
        {
            GlobalClass.ReportNo = reportNo;
            frmShowReport frm = new frmShowReport();
            frm.MdiParent = MdiParent;
            frm.Show();
        }

        internal void bRepSub_Click(object sender, EventArgs e)
        {
            showRep(10009);
        }

        internal void bRepSubA_Click(object sender, EventArgs e)
        {
            showRep(10008);
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

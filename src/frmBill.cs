/*
 * Bills of the agreed estimate: the bill register (new first or next bill, delete, dates, final
 * bill), the items taken into a bill from the estimate or from an extra or substituted statement,
 * their quantities and rates, totals and deductions, the bill constants, material and labour, and
 * the bill reports. GlobalClass.subID is the number of the bill shown.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmBill : Form
    {
        /// <summary>
        /// The tables of cbSrc's choices; the choice's index + 1 is the ItemIn of the copied rows.
        /// </summary>
        static readonly string[] srcTables = { "EstItems", "ExtraItems", "SubsItems" };

        public frmBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// cdBillSubTotals looks for the bill's foot rows in the routed items table, so the bills
        /// module routes it to BillsItems. The latest bill is shown first.
        /// </summary>
        private void frmBill_Load(object sender, EventArgs e)
        {
            try
            {
                GlobalClass.tableEstItems = "BillsItems";
                cbSrc.SelectedIndex = 0;
                loadBills(new cBill().GetLatestBillNo());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmBill_Load");
            }
        }

        private void loadBills(int billNo)
        {
            dgBills.DataSource = new cBill().getBillList();
            foreach (DataGridViewRow r in dgBills.Rows)
            {
                if (Convert.ToInt32(r.Cells["BillNo"].Value) == billNo)
                {
                    dgBills.CurrentCell = r.Cells[0];
                }
            }
            showBill();
        }

        private void showBill()
        {
            if (dgBills.CurrentRow == null)
            {
                dgItems.DataSource = null;
                return;
            }
            DataGridViewRow r = dgBills.CurrentRow;
            GlobalClass.subID = Convert.ToInt32(r.Cells["BillNo"].Value);
            GlobalClass.FinalBill = Convert.ToBoolean(r.Cells["Final"].Value);
            txtBillDate.Text = r.Cells["BillDate"].Value.ToString();
            txtCommDate.Text = r.Cells["CommDate"].Value.ToString();
            txtComplDate.Text = r.Cells["ComplDate"].Value.ToString();
            chkFinal.Checked = GlobalClass.FinalBill;
            loadItems();
        }

        /// <summary>
        /// Only the quantity and the rate of the bill can be edited in the grid.
        /// </summary>
        private void loadItems()
        {
            dgItems.DataSource = new cBill().getBillItems();
            foreach (DataGridViewColumn c in dgItems.Columns)
            {
                c.ReadOnly = c.Name != "Qty" && c.Name != "AgreedPrice";
            }
        }

        private void dgBills_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                showBill();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dgBills_SelectionChanged");
            }
        }

        /// <summary>
        /// No bill follows the final bill. The first bill takes its deduction percentages from the
        /// bill constants, a next bill carries the last bill forward; the latest bill number is
        /// stored only when the bill was made.
        /// </summary>
        internal void bNew_Click(object sender, EventArgs e)
        {
            try
            {
                cBill b = new cBill();
                if (b.finalBill())
                {
                    MessageBox.Show("The final bill has already been made", "New Bill");
                    return;
                }
                int billNo = b.newBillNo();
                GlobalClass.subID = billNo;
                if (billNo == 1)
                {
                    b.makeFirstBill();
                }
                else
                {
                    b.makeNextBill(billNo - 1);
                }
                if (b.newBillNo() > billNo)
                {
                    b.UpdateLatestBillNo();
                }
                loadBills(b.GetLatestBillNo());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bNew_Click");
            }
        }

        internal void bDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgBills.CurrentRow == null)
                {
                    return;
                }
                if (MessageBox.Show("Delete Bill No. " + GlobalClass.subID + "?", "Delete Bill", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                cBill b = new cBill();
                b.deleteBill(GlobalClass.subID);
                GlobalClass.subID = b.newBillNo() - 1;
                b.UpdateLatestBillNo();
                loadBills(GlobalClass.subID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bDelete_Click");
            }
        }

        /// <summary>
        /// Saves the dates and the final flag; a final bill is paid at the agreed rates, so its
        /// amounts, totals and deductions are made again.
        /// </summary>
        internal void btnSaveBill_Click(object sender, EventArgs e)
        {
            try
            {
                cBill b = new cBill();
                b.UpdateBill(txtBillDate.Text, chkFinal.Checked, txtCommDate.Text, txtComplDate.Text);
                GlobalClass.FinalBill = chkFinal.Checked;
                if (chkFinal.Checked)
                {
                    b.PutAgreedRate4FinalBill();
                    doTotals();
                }
                loadBills(GlobalClass.subID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnSaveBill_Click");
            }
        }

        internal void btnShowSrc_Click(object sender, EventArgs e)
        {
            try
            {
                dgSrc.DataSource = new cExtra().getExtraItems(long.Parse(txtStmt.Text), srcTables[cbSrc.SelectedIndex]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnShowSrc_Click");
            }
        }

        /// <summary>
        /// Copies the selected items (headings are brought along by cBill) into the bill, numbers
        /// the bill and makes its totals.
        /// </summary>
        internal void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                cBill b = new cBill();
                b.srcTable = srcTables[cbSrc.SelectedIndex];
                foreach (DataGridViewRow r in dgSrc.SelectedRows)
                {
                    if (r.Cells["GorI"].Value.ToString().Equals("5"))
                    {
                        b.copyItem2Bill((byte)(cbSrc.SelectedIndex + 1), Convert.ToInt32(r.Cells["SubID"].Value), r.Cells["SLNo"].Value.ToString(), Convert.ToInt64(r.Cells["ID"].Value), r.Cells["ItemId"].Value.ToString());
                    }
                }
                new cdSLNo().doSLNoSub("BillsItems", GlobalClass.subID);
                doTotals();
                loadItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnAdd_Click");
            }
        }

        internal void dgItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow r = dgItems.Rows[e.RowIndex];
                if (r.Cells["GorI"].Value.ToString().Equals("5"))
                {
                    new cBill().updateBillSubItem(Convert.ToInt64(r.Cells["ID"].Value), Convert.ToDecimal(r.Cells["Qty"].Value), Convert.ToDecimal(r.Cells["AgreedPrice"].Value));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dgItems_CellEndEdit");
            }
        }

        private void doTotals()
        {
            new cBill().updateBillAmountAll();
            new cdBillSubTotals().addTotals();
            new cBill().calcBillDedns();
        }

        internal void bTotals_Click(object sender, EventArgs e)
        {
            try
            {
                doTotals();
                loadItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bTotals_Click");
            }
        }

        internal void bConst_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCeDataReader dr = new myDataAccessEst().getBillConst(GlobalClass.cnEstCurrent);
                DataTable dt = new DataTable();
                dt.Load(dr);
                dr.Close();
                dgConst.DataSource = dt;
                pConst.Visible = !pConst.Visible;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bConst_Click");
            }
        }

        /// <summary>
        /// The grid's columns carry the names of clsBillConst's fields.
        /// </summary>
        internal void btnSaveConst_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow r = ((DataTable)dgConst.DataSource).Rows[0];
                clsBillConst bc = new clsBillConst();
                foreach (FieldInfo f in typeof(clsBillConst).GetFields())
                {
                    f.SetValue(bc, r[f.Name].ToString());
                }
                new myDataAccessEst().saveBillConst(GlobalClass.cnEstCurrent, bc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnSaveConst_Click");
            }
        }

        internal void bML_Click(object sender, EventArgs e)
        {
            try
            {
                new cBillMatLab().doBillMat_Lab();
                showRep(26);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bML_Click");
            }
        }

        /// <summary>
        /// The menu item's Tag holds the report number.
        /// </summary>
        internal void report_Click(object sender, EventArgs e)
        {
            showRep(Convert.ToInt32(((ToolStripItem)sender).Tag));
        }

        private void showRep(int reportNo)
        {
            GlobalClass.ReportNo = reportNo;
            frmShowReport f = new frmShowReport();
            f.MdiParent = MdiParent;
            f.Show();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

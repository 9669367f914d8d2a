/*
 * Lets the user pick another estimate, browse its items in the left grid and each item's
 * measurement lines in the right grid, and copy the shown lines into the current item. Choosing an
 * estimate in cbEst loads that estimate's item list and all of its measurement rows into dtMeas.
 * Selecting an item then filters dtMeas through the shared view by ItemID. Save copies exactly the
 * rows visible through that view into EstItemsQM and sums their Qty. It then flags the item
 * identified by estRID as measured and passes the sum as that item's quantity. Closing reopens the
 * measurement screen for destItemIN.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;


namespace Esta12
{
    public partial class frmEstMeasC : Form
    {
        public frmEstMeasC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Row key of the destination item in the current estimate; doCopy uses it to flag the item
        /// as measured and to set its quantity, so the caller must set it before Save is used.
        /// </summary>
        public long estRID;
        /// <summary>
        /// Item number of the destination item; it is written into ItemIn of every copied row and
        /// handed back to frmEstMeas on close.
        /// </summary>
        public Byte destItemIN;

        /// <summary>
        /// Every measurement row of the estimate chosen in cbEst, across all its items; loadDgMeas
        /// replaces the whole table on each estimate change.
        /// </summary>
        private DataTable dtMeas = new DataTable();
        /// <summary>
        /// One view is shared by the selection handler and doCopy, so the rows its filter shows in
        /// dgMeas are exactly the rows that get copied.
        /// </summary>
        private DataView view = new DataView();

        private void frmEstMeasC_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are built by hand before any binding because AutoGenerateColumns is
                // turned off; without them the bound grids would show nothing.
                makeEstItems();
                makeDgMeas();

                cDataGridV cdgV = new cDataGridV();
                cdgV.doDGWFormat(dgMeas);
                cdgV.doDGWFormat(dataGridView1);

                myDataAccess clEstimate = new myDataAccess();
                clEstimate.loadLvwEst(cbEst);

                //Load Name of Work
                cTenderers clParams = new cTenderers();
                // getEstParams runs first so the global name of work and item ID hold the current
                // estimate's values before they are shown.
                clParams.getEstParams();
                lblNameOfWork.Text = GlobalClass.NameOfWork;
                lblToItemID.Text = GlobalClass.ItemID;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmEstMeasC_Load");
            }
        }

        private void makeDgMeas()
        {
            try
            {
                // Columns bind by DataPropertyName, so they must match the column names returned
                // by getAnotherEstMeas. Edits in the editable cells change the dtMeas rows
                // directly, and doCopy copies those rows as they stand.
                dgMeas.AutoGenerateColumns = false;

                DataGridViewTextBoxColumn dgtxtDescr = new DataGridViewTextBoxColumn();
                dgtxtDescr.DataPropertyName = "Descr";
                dgtxtDescr.HeaderText = "Description";
                dgtxtDescr.ValueType = typeof(string);
                dgtxtDescr.Width = 330;
                dgMeas.Columns.Add(dgtxtDescr);

                DataGridViewTextBoxColumn dgtxtNum = new DataGridViewTextBoxColumn();
                dgtxtNum.DataPropertyName = "Num";
                dgtxtNum.HeaderText = "Num";
                dgtxtNum.ValueType = typeof(decimal);
                dgtxtNum.Width = 50;
                dgtxtNum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dgMeas.Columns.Add(dgtxtNum);

                DataGridViewTextBoxColumn dgtxtL = new DataGridViewTextBoxColumn();
                dgtxtL.DataPropertyName = "L";
                dgtxtL.HeaderText = "L";
                dgtxtL.ValueType = typeof(decimal);
                dgtxtL.Width = 50;
                dgtxtL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dgMeas.Columns.Add(dgtxtL);

                DataGridViewTextBoxColumn dgtxtB = new DataGridViewTextBoxColumn();
                dgtxtB.DataPropertyName = "B";
                dgtxtB.HeaderText = "B";
                dgtxtB.ValueType = typeof(decimal);
                dgtxtB.Width = 50;
                dgtxtB.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dgMeas.Columns.Add(dgtxtB);

                DataGridViewTextBoxColumn dgtxtH = new DataGridViewTextBoxColumn();
                dgtxtH.DataPropertyName = "H";
                dgtxtH.HeaderText = "H";
                dgtxtH.ValueType = typeof(decimal);
                dgtxtH.Width = 50;
                dgtxtH.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dgMeas.Columns.Add(dgtxtH);

                DataGridViewTextBoxColumn dgtxtW = new DataGridViewTextBoxColumn();
                dgtxtW.DataPropertyName = "W";
                dgtxtW.HeaderText = "W";
                dgtxtW.ValueType = typeof(decimal);
                dgtxtW.Width = 50;
                dgtxtW.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dgMeas.Columns.Add(dgtxtW);

                DataGridViewTextBoxColumn dgtxtQty = new DataGridViewTextBoxColumn();
                dgtxtQty.DataPropertyName = "Qty";
                dgtxtQty.HeaderText = "Qty";
                dgtxtQty.ValueType = typeof(decimal);
                dgtxtQty.Width = 80;
                dgtxtQty.ReadOnly = true;
                dgtxtQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dgMeas.Columns.Add(dgtxtQty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "makeDgMeas");
            }
        }

        private void loadDgMeas()
        {
            try
            {
                cdEstItemsM clEIL = new cdEstItemsM();
                // Loads every measurement line of the chosen estimate at once; per-item filtering
                // happens later, in memory, through the view.
                dtMeas = clEIL.getAnotherEstMeas(cbEst.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadDgMeas");
            }
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();

            // Reopens the measurement screen on the destination item, so the user returns to the
            // item they were copying into.
            frmEstMeas clfrmEL = new frmEstMeas();
            clfrmEL.MdiParent = Form.ActiveForm;
            clfrmEL.ItemIN = destItemIN;
            clfrmEL.Show();
        }

        private void makeEstItems()
        {
            try
            {
                dataGridView1.AutoGenerateColumns = false;

                DataGridViewTextBoxColumn dgtSlNoIN = new DataGridViewTextBoxColumn();
                dgtSlNoIN.DataPropertyName = "SLNo";
                dgtSlNoIN.HeaderText = "SL.No.";
                dgtSlNoIN.ValueType = typeof(string);
                dgtSlNoIN.Width = 60;
                dgtSlNoIN.ReadOnly = true;
                dgtSlNoIN.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                dataGridView1.Columns.Add(dgtSlNoIN);

                DataGridViewTextBoxColumn dgtItemID = new DataGridViewTextBoxColumn();
                dgtItemID.DataPropertyName = "ItemID";
                dgtItemID.HeaderText = "ItemID";
                dgtItemID.ValueType = typeof(string);
                dgtItemID.Width = 80;
                dgtItemID.ReadOnly = true;
                dgtItemID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                dataGridView1.Columns.Add(dgtItemID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "makeEstItems");
            }
        }

        private void loadEstItems()
        {
            try
            {
                // Unbinding first clears the previous estimate's rows before the new list is
                // bound.
                dataGridView1.DataSource = null;
                cdEstItemsM clEIL = new cdEstItemsM();
                string tab = GlobalClass.tableEstItems;
                GlobalClass.tableEstItems = "EstItems";
                dataGridView1.DataSource = clEIL.getAnotherEstItems4Meas(cbEst.Text);
                GlobalClass.tableEstItems = tab;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadEstItems");
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Guards against an empty item list, where CurrentRow has no row to read.
            if (dataGridView1.Rows.Count > 0)
            {
                // Cells[1] is the ItemID column, added second in makeEstItems; reordering those
                // columns changes the value read here and in bSave_Click.
                String itemID = dataGridView1.CurrentRow.Cells[1].Value.ToString();
                // The view is re-pointed on every selection because loadDgMeas replaces dtMeas
                // with a new table rather than refilling the old one.
                view.Table = dtMeas;
                // Single quotes are doubled so an ItemID with an apostrophe stays a valid filter
                // literal; for example, O'1 becomes ItemID='O''1'.
                view.RowFilter = "ItemID='" + itemID.Replace("'", "''") + "'";
                dgMeas.DataSource = null;
                dgMeas.DataSource = view;
                // Both Save buttons are enabled only when the selected item has at least one
                // measurement line.
                if (dgMeas.Rows.Count > 0)
                {
                    bSave.Enabled = true;
                    btnSave.Enabled = true;
                }
                else
                {
                    bSave.Enabled = false;
                    btnSave.Enabled = false;
                }
            }
        }

        private void cbEst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The index check skips the event raised while nothing is selected, when
                // SelectedIndex is -1.
                if (cbEst.SelectedIndex >= 0)
                {
                    loadDgMeas();
                    loadEstItems();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "cbEst_SelectedIndexChanged");
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // The item ID from the selected row is used only in the confirmation text; the rows to
            // copy come from view.
            String itemID = dataGridView1.CurrentRow.Cells[1].Value.ToString();
            DialogResult drYN;
            drYN = MessageBox.Show(this, "Copy measurements of " + itemID + " to " + GlobalClass.ItemID, "Copy", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (drYN == DialogResult.Yes)
            {
                doCopy();
                MessageBox.Show(this, "Measurements copied successfully!", "Copy", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Appends a copy of each visible measurement line to EstItemsQM in the current estimate,
        /// retargeted to the destination item, and totals Qty as it goes.
        /// </summary>
        private void doCopy()
        {
            decimal Qty;
            decimal totalQty = 0;

            // The command builder derives the INSERT from this SELECT so the adapter can write the
            // added rows back. Existing rows are loaded too, but only the newly added rows are
            // inserted.
            string sqlString = "Select * From EstItemsQM";
            SqlCeDataAdapter daCopyStack = new SqlCeDataAdapter(sqlString, GlobalClass.cnEstCurrent);
            SqlCeCommandBuilder cbCopyStack = new SqlCeCommandBuilder(daCopyStack);
            DataSet dsCopyStack = new DataSet();
            daCopyStack.Fill(dsCopyStack, "EstItemsQM");

            foreach (DataRowView drvMeas in view)
            {
                DataRow drFrom = drvMeas.Row;
                DataRow drCopyStack = dsCopyStack.Tables[0].NewRow();

                // EstID and DBID come from the source row, while ItemIn, SubID and ItemId come
                // from the destination item.
                drCopyStack["EstID"] = drFrom["EstID"];
                drCopyStack["ItemIn"] = destItemIN;
                drCopyStack["SubID"] = GlobalClass.subID;
                drCopyStack["DBID"] = drFrom["DBID"];

                drCopyStack["ItemId"] = GlobalClass.ItemID;
                drCopyStack["Descr"] = drFrom["Descr"];
                drCopyStack["Num"] = drFrom["Num"];
                drCopyStack["L"] = drFrom["L"];
                drCopyStack["B"] = drFrom["B"];
                drCopyStack["H"] = drFrom["H"];
                drCopyStack["W"] = drFrom["W"];
                drCopyStack["Qty"] = drFrom["Qty"];
                drCopyStack["Occurs"] = drFrom["Occurs"];
                dsCopyStack.Tables[0].Rows.Add(drCopyStack);

                // Null quantities count as zero; for example, lines with Qty 2.5, null and 4 give
                // a totalQty of 6.5.
                Qty = drFrom["Qty"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drFrom["Qty"]);
                totalQty = totalQty + Qty;
            }
            // A single Update call inserts all the new rows. If it throws, the flag and quantity
            // updates below do not run.
            daCopyStack.Update(dsCopyStack, "EstItemsQM");

            //Update isMeas
            cdEstItemsM clUpdateEF = new cdEstItemsM();
            // Marks the destination item as measured by passing the value 1.
            clUpdateEF.updateMeasinEst(estRID, 1);

            cdEstItems clUpdateEL = new cdEstItems();
            // Passes the summed quantity of the copied lines for the item identified by estRID.
            clUpdateEL.updateQty(estRID, totalQty);
        }

    }
}

/*
 * Edits the cost breakdown lines of one item, held in the single table of dsLoc, through the
 * adapter da. getAnalysis reloads the lines for the code in txtMatID; every change (add line, add
 * material or item, delete line) edits dsLoc, pushes it with da.Update and reloads. doSave stamps
 * the level and NAUnit on every line, writes them, then has cPostAnal recalculate and reloads. The
 * Save buttons act as the unsaved-changes flag: edits and text changes enable them, and
 * FormClosing checks them. Four panels share one area, and hideAll clears them before each one is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Esta12
{
    public partial class frmAnalysis : Form
    {
        /// <summary>
        /// Replaced on every getAnalysis call; doSave and the line handlers rely on it still
        /// holding the select command of the last load, so that Update writes to the same table and
        /// item.
        /// </summary>
        SqlCeDataAdapter da = new SqlCeDataAdapter();
        /// <summary>
        /// Bound to da, so da.Update can build insert, update and delete commands from the select
        /// text; it must be rebuilt whenever da is.
        /// </summary>
        SqlCeCommandBuilder cmdBldr = new SqlCeCommandBuilder();
        /// <summary>
        /// Holds exactly one table, named "Analysis", which is bound to dataGridView1; code reads
        /// it as Tables[0].
        /// </summary>
        DataSet dsLoc = new DataSet();
        /// <summary>
        /// Set by the caller before the form is shown; chooses the copy-from list and disables
        /// adding a sub-analysis.
        /// </summary>
        public bool subAnalysis;
        /// <summary>
        /// Set by the caller; makes ShowHier look the code up in the materials table and makes
        /// printing pick the other report number.
        /// </summary>
        public bool blnMatAnal;
        /// <summary>
        /// Price text from the caller, shown in txtPrice and passed to the recalculation; a null
        /// string converts to 0.
        /// </summary>
        public string mPrie;

        public frmAnalysis()
        {
            InitializeComponent();
        }
        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Setup order matters: getAnalysis fills the level and NAUnit boxes and fires their
        /// TextChanged handlers, which enable Save. That is why Save is disabled near the end,
        /// after loading.
        /// </summary>
        private void frmAnalysis_Load(object sender, EventArgs e)
        {
            try
            {
                if (subAnalysis)
                {
                    btnAddSubAnal.Enabled = false;
                }
            
                txtMatID.Text = GlobalClass.ItemID;

                cmbMat.DisplayMember = "Descr";
                cmbMat.ValueMember = "MatID";
                // Adds fixed columns to dgItems; it runs once here, because a second call would
                // add the columns again.
                makeItemGrid();

                if (!GlobalClass.ItemID.Equals(string.Empty))
                    getAnalysis();
                // When the item is read-only, every editing control is disabled and only viewing
                // and printing remain.
                txtLevel.Enabled = !GlobalClass.srItem;
                txtNAUnit.Enabled = !GlobalClass.srItem;
                txtPrice.Text = mPrie;
                    
                bNew.Enabled = !GlobalClass.srItem;
                bDelete.Enabled = !GlobalClass.srItem;
                bSave.Enabled = !GlobalClass.srItem;
                bAddLine.Enabled = !GlobalClass.srItem;
                bDelLine.Enabled = !GlobalClass.srItem;
                mAddMat.Enabled = !GlobalClass.srItem;
                mAddItem.Enabled = !GlobalClass.srItem;

                btnNew.Enabled = !GlobalClass.srItem;
                btnDel.Enabled = !GlobalClass.srItem;
                btnSave.Enabled = !GlobalClass.srItem;
                btnAddLine.Enabled = !GlobalClass.srItem;
                btnDelLine.Enabled = !GlobalClass.srItem;
                btnAddMat.Enabled = !GlobalClass.srItem;
                btnAddItem.Enabled = !GlobalClass.srItem;
                
                lblSRItem.Visible = GlobalClass.srItem;
                
                ShowHier();

                cDataGridV dgv = new cDataGridV();
                dgv.doDGWFormat(dataGridView1);
                dgv.doDGWFormat(dgHier);
                dgv.doDGWFormat(dgItems);

                bSave.Enabled = false;
                btnSave.Enabled = false;
                hideAll();
                pnlAnal.Visible = true;

                // The grid keeps its blank new-row placeholder, so one row means the item has no
                // lines yet; editing stays off until New or a copy creates them.
                if (dataGridView1.Rows.Count == 1)
                    doEnableEdit(false);

                cEditItem ei = new cEditItem();

                if (subAnalysis)
                    cbSimilarItem.DataSource = ei.getSubAnalIDs();
                else
                    cbSimilarItem.DataSource = ei.getItemIDs(GlobalClass.DBID);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "frmAnalysis_Load");
            }
        }
        /// <summary>
        /// Clears the dataset, then fetches the lines of the item in txtMatID ordered by SrNo,
        /// rebuilding da and cmdBldr so later updates target this item.
        /// </summary>
        private void getAnalysis()
        {
            try
            {
                dataGridView1.DataSource = null;
                dsLoc.Tables.Clear();

                // Grid cell indexes used elsewhere follow this column order: SrNo is 0, MatId is
                // 2, Qty is 4, AnalysisLevel is 17, NAUnit is 20.
                string sql = "SELECT SrNo, OffSetNo, MatId, MatDesc, Qty, Price, NUnit, PUnit, Total, RoundOn, Round5, Equation, QUnit, ItemId, PQty, DBID, SortId, AnalysisLevel, SubAnalysis, ID, NAUnit ";
                sql += "FROM Analysis" + GlobalClass.DBID;
                sql += " Where ItemId = @ItemId ";
                sql += "Order By SrNo";

                da = new SqlCeDataAdapter(sql, GlobalClass.cnsMaster);
                da.SelectCommand.Parameters.AddWithValue("@ItemId", txtMatID.Text);
                cmdBldr = new SqlCeCommandBuilder(da);
                da.Fill(dsLoc, "Analysis");
                dataGridView1.DataSource = dsLoc.Tables[0];

                myDataAccess md = new myDataAccess();
                cDataGridV dgv = new cDataGridV();
                dgv.hideCols(dataGridView1);

                // Defaults shown when there are no lines. Setting them fires the TextChanged
                // handlers, which enable Save.
                txtLevel.Text = "0";
                txtNAUnit.Text = "1";

                // More than one grid row means at least one real line besides the placeholder.
                // Every line carries the same level and NAUnit, so the first row supplies them.
                if (dataGridView1.Rows.Count > 1)
                {
                    txtLevel.Text = dataGridView1.Rows[0].Cells[17].Value.ToString();
                    txtNAUnit.Text = dataGridView1.Rows[0].Cells[20].Value.ToString();
                }

                // The New and copy buttons are hidden once the item has lines, so the item holds
                // at most one breakdown.
                if (dsLoc.Tables[0].Rows.Count > 0)
                {

                    bNew.Visible = false;
                    bNew1.Visible = false;
                    btnNew.Visible = false;
                    btnNew1.Visible = false;
                }
   
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "getAnalysis");
            }

        }
        private void bSave_Click(object sender, EventArgs e)
        {
            doSave();
        }
        /// <summary>
        /// A non-numeric level or NAUnit throws before anything is written, and the catch only
        /// shows the message.
        /// </summary>
        private void doSave()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                decimal NAUnit = System.Convert.ToDecimal(txtNAUnit.Text);

                // A zero NAUnit is stored as 1, so typing "0" saves 1 on every line.
                if (NAUnit == 0)
                {
                    NAUnit = 1;
                }

                // The level must fit a byte (0 to 255). "-1" or "1.5" pass the key filter but
                // throw here.
                byte AnalLevel = Convert.ToByte(txtLevel.Text);
                 
                // Written into every row before Update, so the header values are saved as part of
                // each line.
                saveLevel_NAUnit(AnalLevel, NAUnit);
                da.Update(dsLoc, "Analysis");

                cPostAnal pa = new cPostAnal();

                pa.blnEstAnalysis = false;
                pa.blnPutInMaster = true;
                pa.tabAnalysis = "Analysis" + GlobalClass.DBID;
                pa.tabItems = "Items" + GlobalClass.DBID;
                pa.tabMaterials = "Materials" + GlobalClass.DBID;
                pa.priceInMaster = Convert.ToDecimal(mPrie);

                // res is the count returned by the recalculation and is shown to the user as the
                // number recalculated.
                int res = pa.UpdateAnal(GlobalClass.cnMaster, GlobalClass.cnEstimate, 0, GlobalClass.ItemID, 0, true);

                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, res.ToString() + " Analysis re-calculated succesfully", "Confirmation",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The reload resets the level and NAUnit boxes and re-enables Save through
                // TextChanged, so the buttons are disabled after it.
                getAnalysis();
                bSave.Enabled = false;
                btnSave.Enabled = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "bSave_Click");
            }
        }
        /// <summary>
        /// Makes room at the current row's SrNo, adds a line there, saves it and reloads. With no
        /// current row, addLine4New returns 0 and no numbers shift.
        /// </summary>
        private void bAddLine_Click(object sender, EventArgs e)
        {
            try
            {
                
                int srno = addLine4New();
                addLine(srno);

                da.Update(dsLoc, "Analysis");
                getAnalysis();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "bAddLine_Click");
            }

        }
        /// <summary>
        /// Copies all values except SrNo and MatDesc from the first line; with an empty table
        /// Rows[0] throws, the catch shows it, and no row is added.
        /// </summary>
        private void addLine(int atSrNo)
        {
            try
            {
                DataRow dr1 = dsLoc.Tables[0].Rows[0];
                DataRow dr = dsLoc.Tables[0].NewRow();

                dr["DBID"] = dr1["DBID"];
                dr["ItemId"] = dr1["ItemId"];

                dr["SrNo"] = atSrNo;
                dr["MatDesc"] = "";
                dr["MatId"] = dr1["MatId"];
                dr["Qty"] = dr1["Qty"];
                dr["PQty"] = dr1["PQty"];
                dr["QUnit"] = dr1["QUnit"];
                dr["Price"] = dr1["Price"];
                dr["NUnit"] = dr1["NUnit"];
                dr["PUnit"] = dr1["PUnit"];
                dr["OffSetNo"] = dr1["OffSetNo"];
                dr["Equation"] = dr1["Equation"];
                dr["Total"] = dr1["Total"];
                dr["RoundOn"] = dr1["RoundOn"];
                dr["Round5"] = dr1["Round5"];
                dr["SortId"] = dr1["SortId"];
                dr["AnalysisLevel"] = dr1["AnalysisLevel"];
                dr["SubAnalysis"] = dr1["SubAnalysis"];
                dr["NAUnit"] = dr1["NAUnit"];

                dsLoc.Tables[0].Rows.Add(dr);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "addLine");
            }

        }
        /// <summary>
        /// Builds a line like addLine, but takes the code, description, price, units, offset and
        /// ForPurchase flag from the chosen record. ForPurchase goes into the SubAnalysis column.
        /// </summary>
        private void addMat(string matID, string desc, decimal price, int offsetNo, int srNo, 
            string unit, decimal nUnit, bool ForPurchase)
        {
            try
            {
                DataRow dr1 = dsLoc.Tables[0].Rows[0];
                DataRow dr = dsLoc.Tables[0].NewRow();

                dr["DBID"] = dr1["DBID"];
                dr["ItemId"] = dr1["ItemId"];

                dr["SrNo"] = srNo;
                dr["MatDesc"] = desc;
                dr["MatId"] = matID;
                dr["Qty"] = dr1["Qty"];
                dr["PQty"] = dr1["PQty"];
                dr["PUnit"] = unit;
                dr["Price"] = price;
                dr["NUnit"] = nUnit;
                dr["QUnit"] = dr1["QUnit"];
                dr["OffSetNo"] = offsetNo;
                dr["Equation"] = dr1["Equation"];
                dr["Total"] = dr1["Total"];
                dr["RoundOn"] = dr1["RoundOn"];
                dr["Round5"] = dr1["Round5"];
                dr["SortId"] = dr1["SortId"];
                dr["AnalysisLevel"] = dr1["AnalysisLevel"];
                dr["SubAnalysis"] = ForPurchase;
                dr["NAUnit"] = dr1["NAUnit"];

                dsLoc.Tables[0].Rows.Add(dr);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "addMat");
            }
        }
        /// <summary>
        /// Opens the add-material panel with the full list; type 0 is the same value the All option
        /// passes.
        /// </summary>
        private void mAddMat_Click(object sender, EventArgs e)
        {
            try
            {
                hideAll();
                pnlAddMat.Visible = true;
                getMatList(0);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "mAddMat_Click");
            }
        }
        private void btnCancelMat_Click(object sender, EventArgs e)
        {
            hideAll();
            pnlAnal.Visible = true;
        }
        /// <summary>
        /// Fetches the record for the chosen code. For each row returned, it makes room at the
        /// current row, adds the line, saves and reloads.
        /// </summary>
        private void bOkMat_Click(object sender, EventArgs e)
        {
            try
            {
                cEditItem ei = new cEditItem();

                // A null SelectedValue, when the list is empty, throws here and is reported by the
                // catch.
                SqlCeDataReader dr = ei.getMaterial(cmbMat.SelectedValue.ToString());

                string matid, desc, unit;
                decimal price,nUnit;
                bool ForPurchase = false;
                int offsetNo = 11;

                Cursor.Current = Cursors.WaitCursor;

                while (dr.Read())
                {
                    matid = dr["MatID"].ToString();
                    desc = dr["MatName"].ToString();
                    unit = dr["Unit"].ToString();

                    price = Convert.ToDecimal(dr["Price"]);
                    nUnit = Convert.ToDecimal(dr["nUnit"]);
                    ForPurchase = Convert.ToBoolean(dr["ForPurchase"]);

                    // Unboxing with a cast needs the Type column to be stored as a 32-bit int, or
                    // it throws InvalidCastException.
                    offsetNo = (int) dr["Type"];

                    int srno = addLine4New();

                    // An item may not be a line of its own breakdown, so its own code is refused.
                    if (matid != txtMatID.Text)
                    {
                        addMat(matid, desc, price, offsetNo, srno, unit, nUnit, ForPurchase);

                        da.Update(dsLoc, "Analysis");
                        getAnalysis();
                    }
                    else
                        MessageBox.Show(this,
                            "Unable to add the matid for which analysis is being made", "Add Material", MessageBoxButtons.OK);
                    
                }

                Cursor.Current = Cursors.Default;

                hideAll();
                pnlAnal.Visible = true;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "bOkMat_Click");
            }
        }
        /// <summary>
        /// Creates the breakdown in the database through cEditItem, then loads it and turns editing
        /// on.
        /// </summary>
        private void bNew_Click(object sender, EventArgs e)
        {
            try
            {
                cEditItem ei = new cEditItem();
                ei.addAnalysis(txtMatID.Text, subAnalysis);
                getAnalysis();
                doEnableEdit(true);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "bNew_Click");
            }
        }
        private void bDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show(this, "Are you sure to delete ",
                       "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                       MessageBoxDefaultButton.Button1);

                if (res == DialogResult.Yes)
                {
                    cEditItem ei = new cEditItem();

                    // The id is passed through SortID before deletion, so delAnalysis receives the
                    // transformed code, not the raw text.
                    clsSortID cs = new clsSortID();
                    string itemid = cs.SortID(txtMatID.Text);

                    ei.delAnalysis(itemid);
                    getAnalysis();
                    doEnableEdit(false);
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "bDelete_Click");
            }
        }
        private int addLine4New()
        {
            int srnoFrom = 0;
            try
            {
                // Int16 conversion limits SrNo to 32767; a larger value overflows and lands in the
                // catch.
                srnoFrom = Convert.ToInt16(dataGridView1.CurrentRow.Cells[0].Value.ToString());
                incrSrno(srnoFrom);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "addLine4New");
            }
            return srnoFrom;

        }
        /// <summary>
        /// Changes dsLoc only; the new numbers reach the database with the caller's next da.Update.
        /// </summary>
        private void incrSrno(int srnoFrom)
        {
            try
            {
                int srno;
                foreach (DataRow dr in dsLoc.Tables[0].Rows)
                {
                    srno = Convert.ToInt16(dr["SrNo"].ToString());
                    if (srno >= srnoFrom)
                        dr["SrNo"] = ++srno;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "incrSrno");
            }
        }
        /// <summary>
        /// Renumbers rows 1 to n in table order, which follows the SrNo order of the last load.
        /// </summary>
        private void makeSrno()
        {
            try
            {
                int srno = 0;

                foreach (DataRow dr in dsLoc.Tables[0].Rows)
                {
                    dr["SrNo"] = ++srno;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "makeSrno");
            }
        }
        /// <summary>
        /// Rebinds the material list for a type value; DataSource is cleared first so the old list
        /// is released before the new one is bound.
        /// </summary>
        private void getMatList(byte type)
        {
            try
            {
                cmbMat.DataSource = null;
                cEditItem ei = new cEditItem();
                cmbMat.DataSource = ei.listMaterials(type);
                cmbMat.DisplayMember = "Descr";
                cmbMat.ValueMember = "MatID";
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "getMatList");
            }
        }
        /// <summary>
        /// CheckedChanged fires for the option being cleared as well as the one being set, so the
        /// list can load twice per click; the checked one loads last and wins.
        /// </summary>
        private void rMaterials_CheckedChanged(object sender, EventArgs e)
        {
            getMatList(5);
        }
        private void rLabour_CheckedChanged(object sender, EventArgs e)
        {
            getMatList(2);
        }
        private void rCarriage_CheckedChanged(object sender, EventArgs e)
        {
            getMatList(4);

        }
        private void rMachinery_CheckedChanged(object sender, EventArgs e)
        {
            getMatList(1);
        }

        private void btnCancelItem_Click(object sender, EventArgs e)
        {
            hideAll();
            pnlAnal.Visible = true;
        }

        private void mAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                hideAll();
                pAddItem.Visible = true;
                loadItems();

                Cursor.Current = Cursors.Default;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "mAddItem_Click");
            }
        }
        /// <summary>
        /// Lists items available as lines for the current level; a level that does not fit a byte
        /// throws and leaves the grid empty.
        /// </summary>
        private void loadItems()
        {
            try
            {
                dgItems.DataSource = null;
                // Only the columns from makeItemGrid are shown, and btnAddItem_Click reads them by
                // position.
                dgItems.AutoGenerateColumns = false;
                cEditItem ei = new cEditItem();
                byte anLevel = Convert.ToByte(txtLevel.Text);

                dgItems.DataSource = ei.getItemsFromAnal(anLevel);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "loadItems");
            }
        }
        /// <summary>
        /// Column order matters: btnAddItem_Click reads cells 0 to 4 as ItemID, EFDescr, Price,
        /// NUnit and EUnit.
        /// </summary>
        private void makeItemGrid()
        {
            try
            {
                DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
                c1.DataPropertyName = "ItemID";
                c1.HeaderText = "Item ID";
                c1.ValueType = typeof(string);
                c1.Width = 80;
                c1.ReadOnly = true;
                dgItems.Columns.Add(c1);


                DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
                c2.DataPropertyName = "EFDescr";
                c2.HeaderText = "Description";
                c2.ValueType = typeof(string);
                c2.Width = 620;
                c2.ReadOnly = true;

                dgItems.Columns.Add(c2);

                DataGridViewTextBoxColumn c3 = new DataGridViewTextBoxColumn();
                c3.DataPropertyName = "Price";
                c3.HeaderText = "Rate";
                c3.ValueType = typeof(decimal);
                c3.Width = 100;
                c3.DefaultCellStyle.Format = "N2";
                c3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dgItems.Columns.Add(c3);

                DataGridViewTextBoxColumn c4 = new DataGridViewTextBoxColumn();
                c4.DataPropertyName = "NUnit";
                c4.HeaderText = "NUnit";
                c4.ValueType = typeof(decimal);
                c4.Width = 60;
                c4.DefaultCellStyle.Format = "N2";
                c4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dgItems.Columns.Add(c4);

                DataGridViewTextBoxColumn c5 = new DataGridViewTextBoxColumn();
                c5.DataPropertyName = "EUnit";
                c5.HeaderText = "unit";
                c5.ValueType = typeof(string);

                dgItems.Columns.Add(c5);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "makeItemGrid");
            }
        }
        /// <summary>
        /// Adds the selected item as a line at the current position of the main grid, then saves
        /// and reloads.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                int offsetNo = 20;
                Cursor.Current = Cursors.WaitCursor;
                if (dgItems.Rows.Count > 0)
                {
                    DataGridViewRow dgr = dgItems.CurrentRow;

                    string itemid = dgr.Cells[0].Value.ToString();
                    string desc = dgr.Cells[1].Value.ToString();
                    decimal price = Convert.ToDecimal(dgr.Cells[2].Value.ToString());
                    decimal nUnit = Convert.ToDecimal(dgr.Cells[3].Value.ToString());
                    string unit = dgr.Cells[4].Value.ToString();
                    
                    if (itemid.Substring(0, 2).Equals("3."))   // SR Items
                        offsetNo = 21;

                    // Blocks an item from being added to its own breakdown, as bOkMat_Click does
                    // for materials.
                    if (itemid != txtMatID.Text)
                    {
                        int srno = addLine4New();

                        addMat(itemid, desc, price, offsetNo, srno, unit, nUnit, false);

                        da.Update(dsLoc, "Analysis");
                        getAnalysis();
                    }
                    else
                        MessageBox.Show(this,
                            "Unable to add the ItemID for which analysis is being made", "Add Item", MessageBoxButtons.OK);
                }

                Cursor.Current = Cursors.Default;

                hideAll();
                pnlAnal.Visible = true;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "btnAddItem_Click");
            }
        }
        /// <summary>
        /// Gives every line the same level and NAUnit, which keeps the rule getAnalysis relies on
        /// when it reads them from the first row.
        /// </summary>
        private void saveLevel_NAUnit(byte aLevel, decimal NAUnit)
        {
            try
            {
                foreach (DataRow dr in dsLoc.Tables[0].Rows)
                {
                    dr["AnalysisLevel"] = aLevel;
                    dr["NAUnit"] = NAUnit;
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "saveLevel_NAUnit");
            }
        }

        /// <summary>
        /// The current line's DataRow is marked deleted. Update sends the delete, and the
        /// reload brings back only the remaining lines.
        /// </summary>
        private void bDelLine_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show(this, "Are you sure to delete line ",
                       "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                       MessageBoxDefaultButton.Button1);

                if (res == DialogResult.Yes)
                {
                    ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row.Delete();
                    da.Update(dsLoc, "Analysis");
                    getAnalysis();
                    // Closes the gap left by the removed line in memory. The numbers are written
                    // on the next save.
                    makeSrno();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "bDelLine_Click");
            }

        }
        /// <summary>
        /// Fills dgHier with the item's chain of parent items, or with the single material record
        /// when the window edits a material.
        /// </summary>
        private void ShowHier()
        {
            try
            {
                clsSortID cs = new clsSortID();
           
                // Returns SQL text that is spliced into the IN clause below.
                string strSql = cs.getHierList(txtMatID.Text);
                string InSql;

                if (blnMatAnal)
                    InSql = "Select MatID ItemID, MatName Description from Materials" + GlobalClass.DBID +
                        " Where MatId = @MatId";
                else
                    InSql = "Select ItemID, EFDescr Description from Items" + GlobalClass.DBID +
                    " Where ItemId IN (" + strSql + ") Order By SortId";

                DataSet ds = new DataSet();

                // This local adapter hides the field da, so the adapter used for saving lines is
                // not touched.
                SqlCeDataAdapter da = new SqlCeDataAdapter(InSql, GlobalClass.cnsMaster);
                if (blnMatAnal)
                    da.SelectCommand.Parameters.AddWithValue("@MatId", txtMatID.Text);
                da.Fill(ds);
                da.Dispose();
                dgHier.DataSource = ds.Tables[0];
                // Both queries alias their columns to ItemID and Description, so two columns
                // always exist for these widths.
                dgHier.Columns[0].Width = 100;
                dgHier.Columns[1].Width = 740;
                
                dgHier.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                dgHier.RowHeadersVisible = false;
                dgHier.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "ShowHier");
            }
        }

        private void frmAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An enabled Save button means there are unsaved changes. Cancel keeps the form open,
            // Yes saves first, and No closes without saving.
            if (bSave.Enabled == true)
            {
                DialogResult dlgRes = MessageBox.Show(this, "Do you want to save changes", "Save",
                     MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (dlgRes == DialogResult.Cancel)
                    e.Cancel = true;
                else if (dlgRes == DialogResult.Yes)
                {
                    // The form closes after doSave returns, because doSave reports its own errors
                    // instead of throwing.
                    doSave();
                    e.Cancel = false;
                }
                else
                    e.Cancel = false;

            }
        }
        /// <summary>
        /// Edits stay in dsLoc until doSave writes them; enabling Save also turns on the closing
        /// prompt.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bSave.Enabled = true;
            btnSave.Enabled = true;
        }
        /// <summary>
        /// Shared with txtLevel. Only digits, minus, dot and backspace get through; every other key
        /// is swallowed.
        /// </summary>
        private void txtNAUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            string key = e.KeyChar.ToString();

            if (!Char.IsDigit(e.KeyChar) && key != "-" && key != "." && key != "\b")
                e.Handled = true;
        }
        /// <summary>
        /// Reloads both grids for the code in the box; an empty box keeps the current display.
        /// </summary>
        private void txtMatID_Leave(object sender, EventArgs e)
        {
            if (!txtMatID.Text.Equals(string.Empty))
            {
                getAnalysis();
                ShowHier();
            }
        }
        private void bNew1_Click(object sender, EventArgs e)
        {
            try
            {
                hideAll();
                pnlSimilar.Visible = true;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "bNew1_Click");
            }

        }
        /// <summary>
        /// The panels share one area, so every caller hides all of them and then shows exactly one.
        /// </summary>
        private void hideAll()
        {
            pnlSimilar.Visible = false;
            pnlAddMat.Visible = false;
            pAddItem.Visible = false;
            pnlAnal.Visible = false;
        }
        private void btnSimilarCancel_Click(object sender, EventArgs e)
        {
            hideAll();
            pnlAnal.Visible = true;
        }
        /// <summary>
        /// Copies the chosen item's breakdown into this item through cEditItem, then reloads and
        /// enables editing; the panel closes whether or not the user confirms.
        /// </summary>
        private void btnSimilarOK_Click(object sender, EventArgs e)
        {
            try
            {
                cEditItem ei = new cEditItem();

                DialogResult res = MessageBox.Show(this, "Are you sure to create analysis from " + cbSimilarItem.Text,
                     "Copy From", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button1);

                if (res == DialogResult.Yes)
                {
                    ei.copySimilarAnal(GlobalClass.DBID, cbSimilarItem.Text, txtMatID.Text);
                    getAnalysis();
                    doEnableEdit(true);
                }
                hideAll();
                pnlAnal.Visible = true;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "btnSimilarOK_Click");
            }

        }

        /// <summary>
        /// Read-only items block all edits. Otherwise only columns 1, 3, 4, 10, 11 and 12 can be
        /// edited.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int col = e.ColumnIndex;
            if (GlobalClass.srItem == true)
            {
                e.Cancel = true;
                return;
            }
            switch (col)
            {
                case 1:
                case 3:
                case 10:
                case 11:
                    break;
                case 12: // Equation
                    break;
                case 4: // Qty
                    // Qty can be changed only on a line whose MatId (column 2) is filled.
                    string mid = dataGridView1.CurrentRow.Cells[2].Value.ToString();
                    if (mid.Equals(string.Empty))
                        e.Cancel = true;
                    break;
                default:
                    e.Cancel = true;
                    break;
            }

        }

        /// <summary>
        /// Clearing the shared item id asks the report for every breakdown. The id stays empty
        /// after the report window closes.
        /// </summary>
        private void bPrintAll_Click(object sender, EventArgs e)
        {
            /// Print all analysis
            
            GlobalClass.ItemID = ""; /// print all
            printAnal();
        }
        /// <summary>
        /// Picks the report number from blnMatAnal and opens the report window modally, so this
        /// form waits until it closes.
        /// </summary>
        private void printAnal()
        {
            try
            {
                if (blnMatAnal)
                    GlobalClass.ReportNo = 901;
                else
                    GlobalClass.ReportNo = 900;

                frmShowReport frs = new frmShowReport();
                frs.ShowDialog();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "bSave_Click");
            }

        }
        /// <summary>
        /// Sets the shared item id to the code shown here, so the report covers only this
        /// breakdown.
        /// </summary>
        private void bPrintSel_Click(object sender, EventArgs e)
        {
            /// Print selected analysis. Set ItemId to Global.ItemID
            GlobalClass.ItemID = txtMatID.Text;
            printAnal();
        }

        /// <summary>
        /// FindString matches the first entry whose display text starts with the typed text,
        /// ignoring case. With no match the selection stays as it was.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            int index = cmbMat.FindString(textBox1.Text);

            if (index >= 0)
                cmbMat.SelectedIndex = index;
        }

        private void rAll_CheckedChanged(object sender, EventArgs e)
        {
            getMatList(0);
        }
        /// <summary>
        /// Turns on or off every control that changes existing lines, plus the grid and the
        /// selected-print buttons; New and copy are left as they are.
        /// </summary>
        private void doEnableEdit(bool enable)
        {
            bDelete.Enabled = enable;
            bSave.Enabled = enable;
            bAddLine.Enabled = enable;
            bDelLine.Enabled = enable;
            mAddMat.Enabled = enable;
            mAddItem.Enabled = enable;
            bPrintSel.Enabled = enable;

            btnDel.Enabled = enable;
            btnSave.Enabled = enable;
            btnAddLine.Enabled = enable;
            btnDelLine.Enabled = enable;
            btnAddMat.Enabled = enable;
            btnAddItem.Enabled = enable;
            button1.Enabled = enable;

            dataGridView1.Enabled = enable; 

        }
        /// <summary>
        /// Reuses the add-material panel with the sub-analysis list, so bOkMat_Click adds the
        /// chosen entry the same way it adds a material.
        /// </summary>
        private void btnAddSubAnal_Click(object sender, EventArgs e)
        {
            try
            {
                hideAll();
                pnlAddMat.Visible = true;

                cmbMat.DataSource = null;
                cEditItem ei = new cEditItem();
                cmbMat.DataSource = ei.listSubAnal();
                cmbMat.DisplayMember = "Descr";
                cmbMat.ValueMember = "MatID";
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "btnAddSubAnal_Click");
            }
        }
        /// <summary>
        /// Opens the list non-modally as a child of the form that is active at that moment.
        /// </summary>
        private void btnOffSetNos_Click(object sender, EventArgs e)
        {
            frmAOffsetList frm = new frmAOffsetList();
            frm.MdiParent = Form.ActiveForm;
            frm.Show();
        }

        /// <summary>
        /// Also fired by getAnalysis when it sets the box, which is why doSave and Load disable
        /// Save after loading.
        /// </summary>
        private void txtNAUnit_TextChanged(object sender, EventArgs e)
        {
            bSave.Enabled = true;
            btnSave.Enabled = true;
        }

        private void txtLevel_TextChanged(object sender, EventArgs e)
        {
            bSave.Enabled = true;
            btnSave.Enabled = true;
        }
    }
}

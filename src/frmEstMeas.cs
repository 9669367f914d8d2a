/*
 * A Windows Forms screen for editing the measurement rows of estimate items. The left grid lists
 * items; picking one saves pending edits, copies its cells into the hidden labels (Sl No, ItemID,
 * DBID, Occurs, RID), and reloads the measurement grid and the hierarchy grid. Editing a
 * measurement cell recomputes that row's quantity and the total label, and enables both Save
 * buttons. Their Enabled state serves as the unsaved-changes flag for selection changes and
 * closing. doSave writes every row, then the item's has-measurements flag and total quantity, and
 * reports failure through saveFailed, which doNew, selection change and closing check before going
 * on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Esta12
{
	public class frmEstMeas : Form
	{
		private IContainer components;
        /// <summary>
        /// Public so the opening code can set it before Load; it is passed to every cdEstItemsM
        /// call, and the value 1 also makes loadEstItems pick the global estimate-items table name.
        /// </summary>
        public byte ItemIN;
		/// <summary>
		/// Reset to false at the start of each doSave and set true only in its catch block, so
		/// callers must read it straight after calling doSave.
		/// </summary>
		private bool saveFailed;
		private DataGridView dgMeas;
		private ToolStrip toolStrip1;
		private ToolStripButton bDelete;
		private ToolStripButton bSave;
		private ToolStripButton bBack;
		private Label lblItemID;
		private Label lblDBID;
		private ToolStripButton bNew;
		private Label lblTotalQty;
		private Label label1;
		private Label lblRID;
		private Label lblOccurs;
		private Label lblNameOfWork;
		private Label lblHead;
		private Button btnNew;
		private Button btnDel;
		private Button btnSave;
		private Button btnClose;
		private DataGridView dataGridView1;
		private Label lblSRNo;
		private Label label2;
		private Label label3;
		private DataGridView dgHier;
		private Button btnCopy;
		private Panel panel1;
		private Button btnCancelCopy;
		private Button btnDoCopy;
		private Label label4;
		private ComboBox cbItems;
		private Button btnCopyEst;

		public frmEstMeas()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Columns are built before formatting and binding because both grids have
		/// AutoGenerateColumns off, and the index-based reads elsewhere depend on those columns
		/// existing when loadEstItems binds the item list. Users of type "U" get both delete
		/// buttons disabled.
		/// </summary>
		private void frmEstMeas_Load(object sender, EventArgs e)
		{
			try
			{
                this.makeEstItems();
				this.makeDgMeas();
                cDataGridV dgf = new cDataGridV();
                dgf.doDGWFormat(this.dgMeas);
                dgf.doDGWFormat(this.dataGridView1);
                dgf.doDGWFormat(this.dgHier);
				this.loadEstItems();
                cTenderers tendLoad = new cTenderers();
                tendLoad.getEstParams();
				this.lblNameOfWork.Text = GlobalClass.NameOfWork;
				if (GlobalClass.userType == "U")
				{
					this.bDelete.Enabled = false;
					this.btnDel.Enabled = false;
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "frmEstMeas_Load");
			}
		}
		/// <summary>
		/// The column order fixes the cell indexes used by doSave, doDelete and dgMeas_CellEndEdit:
		/// 0 Descr, 1 Num, 2 L, 3 B, 4 H, 5 W, 6 Qty, 7 ID. Inserting or reordering columns here
		/// shifts all of those reads.
		/// </summary>
		private void makeDgMeas()
		{
			try
			{
				this.dgMeas.AutoGenerateColumns = false;
				DataGridViewTextBoxColumn colDescr = new DataGridViewTextBoxColumn();
				colDescr.DataPropertyName = "Descr";
				colDescr.HeaderText = "Description";
				colDescr.ValueType = typeof(string);
				colDescr.Width = 330;
				this.dgMeas.Columns.Add(colDescr);
				DataGridViewTextBoxColumn colN = new DataGridViewTextBoxColumn();
				colN.DataPropertyName = "Num";
				colN.HeaderText = "Num";
				colN.ValueType = typeof(decimal);
				colN.Width = 50;
				colN.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
				this.dgMeas.Columns.Add(colN);
				DataGridViewTextBoxColumn colL = new DataGridViewTextBoxColumn();
				colL.DataPropertyName = "L";
				colL.HeaderText = "L";
				colL.ValueType = typeof(decimal);
				colL.Width = 50;
				colL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
				this.dgMeas.Columns.Add(colL);
				DataGridViewTextBoxColumn colB = new DataGridViewTextBoxColumn();
				colB.DataPropertyName = "B";
				colB.HeaderText = "B";
				colB.ValueType = typeof(decimal);
				colB.Width = 50;
				colB.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
				this.dgMeas.Columns.Add(colB);
				DataGridViewTextBoxColumn colH = new DataGridViewTextBoxColumn();
				colH.DataPropertyName = "H";
				colH.HeaderText = "H";
				colH.ValueType = typeof(decimal);
				colH.Width = 50;
				colH.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
				this.dgMeas.Columns.Add(colH);
				DataGridViewTextBoxColumn colW = new DataGridViewTextBoxColumn();
				colW.DataPropertyName = "W";
				colW.HeaderText = "W";
				colW.ValueType = typeof(decimal);
				colW.Width = 50;
				colW.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
				this.dgMeas.Columns.Add(colW);
				DataGridViewTextBoxColumn colQty = new DataGridViewTextBoxColumn();
				colQty.DataPropertyName = "Qty";
				colQty.HeaderText = "Qty";
				colQty.ValueType = typeof(decimal);
				colQty.Width = 80;
				// Qty is computed in dgMeas_CellEndEdit, so it is not editable directly.
				colQty.ReadOnly = true;
				colQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
				this.dgMeas.Columns.Add(colQty);
				DataGridViewTextBoxColumn colID = new DataGridViewTextBoxColumn();
				colID.DataPropertyName = "ID";
				colID.HeaderText = "ID";
				// ID is hidden but is the key that doSave and doDelete pass back to cdEstItemsM.
				colID.ValueType = typeof(long);
				colID.Width = 50;
				colID.Visible = false;
				this.dgMeas.Columns.Add(colID);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "makeDgMeas");
			}
		}
		/// <summary>
		/// The DataSource is cleared before rebinding so the grid drops the previous item's rows;
		/// the query is keyed by ItemIN plus the ItemID and Occurs labels set by the item
		/// selection. The total label is then recomputed from the fresh rows.
		/// </summary>
		private void loadDgMeas()
		{
			try
			{
				this.dgMeas.DataSource = null;
                cdEstItemsM pbItm = new cdEstItemsM();
                this.dgMeas.DataSource = pbItm.getEstMeas(this.ItemIN, this.lblItemID.Text, this.lblOccurs.Text);
				this.doTotal();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "loadDgMeas");
			}
		}
		private void bBack_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void dgMeas_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
		}

		/// <summary>
		/// Accepts only digits, backspace, '-' and '.', by marking every other key as handled so it
		/// never reaches the text box.
		/// </summary>
		private void TextboxNumeric_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				bool flag = true;
				if (((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b' || e.KeyChar == '-') || e.KeyChar == '.')
				{
					flag = false;
				}
				if (flag)
				{
					e.Handled = true;
				}
				else
				{
					e.Handled = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "TextboxNumeric_KeyPress");
			}
		}
		/// <summary>
		/// After the save, the buttons stay enabled only if the save failed, so the screen still
		/// counts as having unsaved changes.
		/// </summary>
		private void bSave_Click(object sender, EventArgs e)
		{
			this.doSave();
			this.bSave.Enabled = this.saveFailed;
			this.btnSave.Enabled = this.saveFailed;
		}

		/// <summary>
		/// Writes all measurement rows and then the item-level values. Any exception, such as a
		/// null cell whose Value.ToString() throws or text Convert.ToDecimal cannot parse, stops
		/// the loop, sets saveFailed and shows the message.
		/// </summary>
		private void doSave()
		{
			this.saveFailed = false;
			try
			{
				decimal num = new decimal();
				decimal num2 = new decimal();
				decimal num3 = new decimal();
				decimal num4 = new decimal();
				decimal num5 = new decimal();
				decimal num6 = new decimal();
				decimal num7 = new decimal();
                cdEstItemsM pbdata = new cdEstItemsM();
				foreach (DataGridViewRow dataGridViewRow in (IEnumerable)this.dgMeas.Rows)
				{
					string str = dataGridViewRow.Cells[1].Value.ToString();
					string str2 = dataGridViewRow.Cells[2].Value.ToString();
					string str3 = dataGridViewRow.Cells[3].Value.ToString();
					string str4 = dataGridViewRow.Cells[4].Value.ToString();
					string str5 = dataGridViewRow.Cells[5].Value.ToString();
					string str6 = dataGridViewRow.Cells[6].Value.ToString();
					string descr = dataGridViewRow.Cells[0].Value.ToString();
					long id = long.Parse(dataGridViewRow.Cells[7].Value.ToString());
					// The factors are reset for each row so an empty cell stores 0 rather than the
					// previous row's value.
					num = new decimal(0);
					num2 = new decimal(0);
					num3 = new decimal(0);
					num4 = new decimal(0);
					num5 = new decimal(0);
					num6 = new decimal(0);
					if (!str.Equals(string.Empty))
					{
						num = Convert.ToDecimal(str);
					}
					if (!str2.Equals(string.Empty))
					{
						num2 = Convert.ToDecimal(str2);
					}
					if (!str3.Equals(string.Empty))
					{
						num3 = Convert.ToDecimal(str3);
					}
					if (!str4.Equals(string.Empty))
					{
						num4 = Convert.ToDecimal(str4);
					}
					if (!str5.Equals(string.Empty))
					{
						num5 = Convert.ToDecimal(str5);
					}
					if (!str6.Equals(string.Empty))
					{
						num6 = Convert.ToDecimal(str6);
					}
					// The quantity (num6, cell 6) goes in the seventh argument and W (num5, cell
					// 5) in the eighth.
					pbdata.updEstMeas(id, descr, num, num2, num3, num4, num6, num5);
				}
                // Needs an item selected first so lblRID holds a number; while it still shows its
                // designer text the conversion throws and the save counts as failed. The total
                // comes from the label that doTotal last wrote.
                long rID = Convert.ToInt64(this.lblRID.Text);
                num7 = Convert.ToDecimal(this.lblTotalQty.Text);
                // The flag is 1 when the item has at least one measurement row and 0 when the grid
                // is empty.
                if (this.dgMeas.Rows.Count > 0)
                {
                    pbdata.updateMeasinEst(rID, 1);
                }
                else
                {
                    pbdata.updateMeasinEst(rID, 0);
                }
                cdEstItems ei = new cdEstItems();
                ei.updateQty(rID, num7);
			}
			catch (Exception ex)
			{
				this.saveFailed = true;
				MessageBox.Show(ex.Message, "Save");
			}
		}
		private void bDelete_Click(object sender, EventArgs e)
		{
			this.doDelete();
		}
		/// <summary>
		/// Deletes only the current row, identified by the hidden ID in column 7, after a Yes
		/// confirmation. The grid is reloaded and doSave runs afterwards so the item's flag and
		/// total quantity in the database match the remaining rows.
		/// </summary>
		private void doDelete()
		{
			try
			{
				if (this.dgMeas.Rows.Count > 0)
				{
					DialogResult dialogResult = MessageBox.Show(this, "Are you sure to delete", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if (dialogResult == DialogResult.Yes)
					{
                        cdEstItemsM dPBDel = new cdEstItemsM();
						DataGridViewRow currentRow = this.dgMeas.CurrentRow;
						long id = long.Parse(currentRow.Cells[7].Value.ToString());
						dPBDel.delEstMeas(id);
						this.loadDgMeas();
						this.doTotal();
						this.doSave();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "bDelete_Click");
			}
		}
		private void bNew_Click(object sender, EventArgs e)
		{
			this.doNew();
		}
		/// <summary>
		/// Saves first because the reload after adding would throw away unsaved edits; if that save
		/// fails no row is added. After the reload the cursor goes to the Description cell of the
		/// last row and editing starts there.
		/// </summary>
		private void doNew()
		{
			try
			{
				this.doSave();
				if (this.saveFailed)
				{
					return;
				}
                cdEstItemsM adPB = new cdEstItemsM();
				adPB.addEstMeas(this.ItemIN, this.lblDBID.Text, this.lblItemID.Text, this.lblOccurs.Text);
				this.loadDgMeas();
				int count = this.dgMeas.Rows.Count;
				if (count > 0)
				{
					DataGridViewCell dataGridViewCell = this.dgMeas.Rows[count - 1].Cells[0];
					this.dgMeas.CurrentCell = dataGridViewCell;
					this.dgMeas.BeginEdit(true);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "bNew_Click");
			}
		}
		/// <summary>
		/// Runs after any cell edit, including Description, and recomputes only the edited row.
		/// Empty cells read as 0, and a zero factor is skipped instead of zeroing the product.
		/// Because the running value starts at 0 and only Num sets it, an empty or zero Num leaves
		/// Qty at 0 whatever the other cells hold. Example: Num 2, L 3.5, B empty, H 0.25, W empty
		/// gives 2 × 3.5 × 0.25 = 1.75; Num empty, L 4 gives 0.
		/// </summary>
		private void dgMeas_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				DataGridViewRow dataGridViewRow = this.dgMeas.Rows[e.RowIndex];
				decimal num = new decimal(0);
				string str = dataGridViewRow.Cells[1].Value.ToString();
				string str2 = dataGridViewRow.Cells[2].Value.ToString();
				string str3 = dataGridViewRow.Cells[3].Value.ToString();
				string str4 = dataGridViewRow.Cells[4].Value.ToString();
				string str5 = dataGridViewRow.Cells[5].Value.ToString();
				decimal num2 = new decimal(0);
				decimal num3 = new decimal(0);
				decimal num4 = new decimal(0);
				decimal num5 = new decimal(0);
				decimal num6 = new decimal(0);
				if (!str.Equals(string.Empty))
				{
					num2 = Convert.ToDecimal(str);
				}
				if (!str2.Equals(string.Empty))
				{
					num3 = Convert.ToDecimal(str2);
				}
				if (!str3.Equals(string.Empty))
				{
					num4 = Convert.ToDecimal(str3);
				}
				if (!str4.Equals(string.Empty))
				{
					num5 = Convert.ToDecimal(str4);
				}
				if (!str5.Equals(string.Empty))
				{
					num6 = Convert.ToDecimal(str5);
				}
				if (num2 != new decimal(0))
				{
					num = num2;
				}
				if (num3 != new decimal(0))
				{
					num *= num3;
				}
				if (num4 != new decimal(0))
				{
					num *= num4;
				}
				if (num5 != new decimal(0))
				{
					num *= num5;
				}
				if (num6 != new decimal(0))
				{
					num *= num6;
				}
				// Rounded to four decimal places before it is stored in the read-only Qty cell.
				dataGridViewRow.Cells[6].Value = Math.Round(num, 4);
				this.doTotal();
				// Enabling the Save buttons is what marks the item as having unsaved changes.
				this.bSave.Enabled = true;
				this.btnSave.Enabled = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "dgMeas_CellEndEdit");
			}
		}
		/// <summary>
		/// Adds up column 6 of every row, treating empty text as 0, and writes the sum with
		/// decimal's default ToString; doSave and btnDoCopy_Click convert this label text back with
		/// Convert.ToDecimal.
		/// </summary>
		private void doTotal()
		{
			try
			{
				decimal num = new decimal(0);
				decimal num2 = new decimal(0);
				string text = "";
				foreach (DataGridViewRow dataGridViewRow in (IEnumerable)this.dgMeas.Rows)
				{
					text = dataGridViewRow.Cells[6].Value.ToString();
					num = new decimal(0);
					if (text != string.Empty)
					{
						num = Convert.ToDecimal(text);
					}
					num2 += num;
				}
				this.lblTotalQty.Text = num2.ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "doTotal");
			}
		}
		/// <summary>
		/// Subtotals are recomputed before totals, in that order, through cEstSubTotals.
		/// </summary>
		private void doEstTotals()
		{
			try
			{
                cEstSubTotals estItemSubTot = new cEstSubTotals();
                estItemSubTot.EstSubTotals();
                estItemSubTot.EstTotals();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "doEstTotals");
			}
		}
		/// <summary>
		/// An enabled Save button means unsaved edits. Cancel keeps the form open, Yes saves and
		/// keeps it open only if the save failed, and No closes without saving. doEstTotals runs
		/// whatever the answer, including when closing is cancelled.
		/// </summary>
		private void frmEstMeas_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.bSave.Enabled)
			{
				DialogResult dialogResult = MessageBox.Show(this, "Do you want to save changes", "Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
				else if (dialogResult == DialogResult.Yes)
				{
					this.doSave();
					e.Cancel = this.saveFailed;
				}
				else
				{
					e.Cancel = false;
				}
			}
			this.doEstTotals();
		}
		private void btnNew_Click(object sender, EventArgs e)
		{
			this.doNew();
		}
		private void btnDel_Click(object sender, EventArgs e)
		{
			this.doDelete();
		}
		private void btnSave_Click(object sender, EventArgs e)
		{
			this.doSave();
			this.bSave.Enabled = this.saveFailed;
			this.btnSave.Enabled = this.saveFailed;
		}
		/// <summary>
		/// Cells 0 to 4 of this grid are read by index in dataGridView1_SelectionChanged as Sl No,
		/// ItemID, DBID, Occurs and the record ID, so this order must stay in step with those
		/// reads.
		/// </summary>
		private void makeEstItems()
		{
			try
			{
				this.dataGridView1.AutoGenerateColumns = false;
				DataGridViewTextBoxColumn colSlNo = new DataGridViewTextBoxColumn();
				colSlNo.DataPropertyName = "SLNo";
				colSlNo.HeaderText = "SL.No.";
				colSlNo.ValueType = typeof(string);
				colSlNo.Width = 60;
				colSlNo.ReadOnly = true;
                colSlNo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                this.dataGridView1.Columns.Add(colSlNo);
				DataGridViewTextBoxColumn colItmID = new DataGridViewTextBoxColumn();
				colItmID.DataPropertyName = "ItemID";
				colItmID.HeaderText = "ItemID";
				colItmID.ValueType = typeof(string);
                colItmID.Width = 80;
                colItmID.ReadOnly = true;
                colItmID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                this.dataGridView1.Columns.Add(colItmID);
				DataGridViewTextBoxColumn colDBID = new DataGridViewTextBoxColumn();
				colDBID.DataPropertyName = "DBID";
				colDBID.ValueType = typeof(string);
				colDBID.Visible = false;
				this.dataGridView1.Columns.Add(colDBID);

				DataGridViewTextBoxColumn colOccurs = new DataGridViewTextBoxColumn();
				colOccurs.DataPropertyName = "Occurs";
				colOccurs.ValueType = typeof(int);
				colOccurs.Visible = false;
				this.dataGridView1.Columns.Add(colOccurs);
				DataGridViewTextBoxColumn colID = new DataGridViewTextBoxColumn();
				colID.DataPropertyName = "ID";
				colID.ValueType = typeof(int);
				colID.Visible = false;
				this.dataGridView1.Columns.Add(colID);
                DataGridViewTextBoxColumn colEFDescr = new DataGridViewTextBoxColumn();
                colEFDescr.DataPropertyName = "EFDescr";
                colEFDescr.ValueType = typeof(string);
                colEFDescr.Visible = false;
                this.dataGridView1.Columns.Add(colEFDescr);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "makeEstItems");
			}
		}
		/// <summary>
		/// When ItemIN is 1, the global table name is set before the query: "EstItems1" for
		/// sub-estimates or when AAESNO is "KERALA", otherwise "EstItems". The query is run a
		/// second time for the combo box instead of reusing the grid's table; the combo's display
		/// and value members are set in InitializeComponent.
		/// </summary>
		private void loadEstItems()
		{
			try
			{
                if (this.ItemIN.Equals((byte)1))
                {
                    if (GlobalClass.subest || GlobalClass.AAESNO.Equals("KERALA"))
                    {
                        GlobalClass.tableEstItems = "EstItems1";
                    }
                    else
                    {
                        GlobalClass.tableEstItems = "EstItems";
                    }
                }
				this.dataGridView1.DataSource = null;
                cdEstItemsM ei = new cdEstItemsM();
                this.dataGridView1.DataSource = ei.getEstItems4Meas();
                DataTable ti = ei.getEstItems4Meas();
                DataTable dtt = ti;
                this.cbItems.DataSource = dtt;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "loadEstItems");
			}
		}
		/// <summary>
		/// Pending edits are saved before switching items. If that save fails, the method returns
		/// early, so the labels and both lower grids still show the previously selected item.
		/// </summary>
		private void dataGridView1_SelectionChanged(object sender, EventArgs e)
		{
			if (this.dataGridView1.Rows.Count > 0)
			{
                if (this.bSave.Enabled)
                {
                    doSave();
                    if (this.saveFailed)
                    {
                        return;
                    }
                    this.bSave.Enabled = false;
                    this.btnSave.Enabled = false;
                }

                this.lblSRNo.Text = this.dataGridView1.CurrentRow.Cells[0].Value.ToString();
				this.lblItemID.Text = this.dataGridView1.CurrentRow.Cells[1].Value.ToString();
				this.lblDBID.Text = this.dataGridView1.CurrentRow.Cells[2].Value.ToString();
				this.lblOccurs.Text = this.dataGridView1.CurrentRow.Cells[3].Value.ToString();
				// Column 4 (ID) becomes lblRID, the record key that doSave and the copy actions
				// use for the item-level updates.
				this.lblRID.Text = this.dataGridView1.CurrentRow.Cells[4].Value.ToString();
				this.loadDgMeas();
                this.ShowHier();
			}
		}

        private void ShowHier()
        {
            try
            {
                clsSortID SorId = new clsSortID();
                String hierItemList = SorId.getHierList(this.lblItemID.Text);
                String hsql = "Select ItemID, EFDescr Description from Items" + GlobalClass.DBID + " Where ItemId IN (" + hierItemList + ") Order By SortId";
                DataSet dshier = new DataSet();
                SqlCeDataAdapter dahier = new SqlCeDataAdapter(hsql, GlobalClass.cnsMaster);
                dahier.Fill(dshier);
                // The adapter is disposed once Fill has copied the rows into the DataSet, which
                // stays bound to the grid.
                dahier.Dispose();
                this.dgHier.DataSource = dshier.Tables[0];
                this.dgHier.Columns[0].Width = 100;
                this.dgHier.Columns[1].Width = 640;
                this.dgHier.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.dgHier.RowHeadersVisible = false;
                this.dgHier.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowHier");
            }
        }


		private void btnCopy_Click(object sender, EventArgs e)
		{
			this.panel1.Visible = true;
			this.cbItems.Focus();
		}

		private void btnCancelCopy_Click(object sender, EventArgs e)
		{
			this.panel1.Visible = false;
		}

		/// <summary>
		/// After confirmation, copies the measurements of the item chosen in cbItems (its ItemId
		/// value) into the current item, passing ItemIN as both source and destination type. The
		/// reload then replaces any unsaved grid edits, and the item's flag and total quantity are
		/// written the same way doSave writes them.
		/// </summary>
		private void btnDoCopy_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult dialogResult = MessageBox.Show(this, "Copy measurements of " + this.cbItems.Text + " to " + this.lblItemID.Text, "Copy", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dialogResult == DialogResult.Yes)
				{
                    cdEstItemsM pbCopy = new cdEstItemsM();
					pbCopy.copyEstMeas(this.ItemIN, this.lblDBID.Text, this.cbItems.SelectedValue.ToString(), this.lblOccurs.Text, this.lblItemID.Text, this.ItemIN);
                    this.loadDgMeas();
                    long rID = Convert.ToInt64(this.lblRID.Text);
                    decimal Qty = Convert.ToDecimal(this.lblTotalQty.Text);
                    if (this.dgMeas.Rows.Count > 0)
                    {
                        pbCopy.updateMeasinEst(rID, 1);
                    }
                    else
                    {
                        pbCopy.updateMeasinEst(rID, 0);
                    }
                    cdEstItems ei = new cdEstItems();
                    ei.updateQty(rID, Qty);
                    this.panel1.Visible = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "btnDoCopy_Click");
			}
		}

		/// <summary>
		/// The current item reaches the new form through GlobalClass.ItemID, estRID and destItemIN.
		/// The MDI parent is read from Form.ActiveForm before Close. Close raises FormClosing, so
		/// the save prompt and the estimate totals run before the new form is shown.
		/// </summary>
		private void btnCopyEst_Click(object sender, EventArgs e)
		{
			try
			{
				GlobalClass.ItemID = this.lblItemID.Text;
				frmEstMeasC frm = new frmEstMeasC();
				long estRID = Convert.ToInt64(this.lblRID.Text);
				frm.estRID = estRID;
                frm.destItemIN = this.ItemIN;
				frm.MdiParent = Form.ActiveForm;
				this.Close();
				frm.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "btnCopyEst_Click");
			}
		}
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both Save buttons start disabled, so the form opens with no unsaved changes. btnClose
        /// shares bBack_Click with the toolbar Close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgMeas = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bNew = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.bBack = new System.Windows.Forms.ToolStripButton();
            this.lblItemID = new System.Windows.Forms.Label();
            this.lblDBID = new System.Windows.Forms.Label();
            this.lblTotalQty = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRID = new System.Windows.Forms.Label();
            this.lblOccurs = new System.Windows.Forms.Label();
            this.lblNameOfWork = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblSRNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dgHier = new System.Windows.Forms.DataGridView();
            this.btnCopy = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancelCopy = new System.Windows.Forms.Button();
            this.btnDoCopy = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbItems = new System.Windows.Forms.ComboBox();
            this.btnCopyEst = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgMeas)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHier)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgMeas
            // 
            this.dgMeas.AllowUserToAddRows = false;
            this.dgMeas.AllowUserToDeleteRows = false;
            this.dgMeas.ColumnHeadersHeight = 36;
            this.dgMeas.Location = new System.Drawing.Point(158, 178);
            this.dgMeas.Name = "dgMeas";
            this.dgMeas.RowHeadersWidth = 21;
            this.dgMeas.Size = new System.Drawing.Size(712, 441);
            this.dgMeas.TabIndex = 0;
            this.dgMeas.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMeas_CellEndEdit);
            this.dgMeas.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgMeas_EditingControlShowing);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNew,
            this.bDelete,
            this.bSave,
            this.bBack});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(982, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // bNew
            // 
            this.bNew.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bNew.Image = global::Esta12.Properties.Resources.nNew;
            this.bNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bNew.Name = "bNew";
            this.bNew.Size = new System.Drawing.Size(55, 24);
            this.bNew.Text = "New";
            this.bNew.Click += new System.EventHandler(this.bNew_Click);
            // 
            // bDelete
            // 
            this.bDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bDelete.Image = global::Esta12.Properties.Resources.nDel;
            this.bDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(68, 24);
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bSave
            // 
            this.bSave.Enabled = false;
            this.bSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSave.Image = global::Esta12.Properties.Resources.nSave;
            this.bSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(60, 24);
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bBack
            // 
            this.bBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bBack.Image = global::Esta12.Properties.Resources.cl2;
            this.bBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(63, 24);
            this.bBack.Text = "Close";
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // lblItemID
            // 
            this.lblItemID.BackColor = System.Drawing.Color.White;
            this.lblItemID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItemID.Location = new System.Drawing.Point(57, 118);
            this.lblItemID.Name = "lblItemID";
            this.lblItemID.Size = new System.Drawing.Size(95, 20);
            this.lblItemID.TabIndex = 2;
            this.lblItemID.Text = "ItemID";
            // 
            // lblDBID
            // 
            this.lblDBID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblDBID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDBID.Location = new System.Drawing.Point(873, 464);
            this.lblDBID.Name = "lblDBID";
            this.lblDBID.Size = new System.Drawing.Size(26, 20);
            this.lblDBID.TabIndex = 4;
            this.lblDBID.Text = "DBID";
            this.lblDBID.Visible = false;
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.BackColor = System.Drawing.Color.Silver;
            this.lblTotalQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalQty.Location = new System.Drawing.Point(771, 622);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(99, 22);
            this.lblTotalQty.TabIndex = 21;
            this.lblTotalQty.Text = "0.00";
            this.lblTotalQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8F);
            this.label1.Location = new System.Drawing.Point(669, 622);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Total Quantity";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.UseMnemonic = false;
            // 
            // lblRID
            // 
            this.lblRID.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblRID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRID.Location = new System.Drawing.Point(873, 495);
            this.lblRID.Name = "lblRID";
            this.lblRID.Size = new System.Drawing.Size(29, 20);
            this.lblRID.TabIndex = 22;
            this.lblRID.Text = "rID";
            this.lblRID.Visible = false;
            // 
            // lblOccurs
            // 
            this.lblOccurs.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblOccurs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOccurs.Location = new System.Drawing.Point(876, 525);
            this.lblOccurs.Name = "lblOccurs";
            this.lblOccurs.Size = new System.Drawing.Size(26, 20);
            this.lblOccurs.TabIndex = 23;
            this.lblOccurs.Text = "Occurs";
            this.lblOccurs.Visible = false;
            // 
            // lblNameOfWork
            // 
            this.lblNameOfWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNameOfWork.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblNameOfWork.Location = new System.Drawing.Point(57, 37);
            this.lblNameOfWork.Name = "lblNameOfWork";
            this.lblNameOfWork.Size = new System.Drawing.Size(923, 47);
            this.lblNameOfWork.TabIndex = 65;
            // 
            // lblHead
            // 
            this.lblHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHead.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblHead.Location = new System.Drawing.Point(0, 37);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(55, 47);
            this.lblHead.TabIndex = 64;
            this.lblHead.Text = "Name of Work";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(876, 178);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(104, 31);
            this.btnNew.TabIndex = 68;
            this.btnNew.Text = "Add Row";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(876, 215);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(104, 31);
            this.btnDel.TabIndex = 69;
            this.btnDel.Text = "Delete Row";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(876, 252);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 31);
            this.btnSave.TabIndex = 70;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(876, 401);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 31);
            this.btnClose.TabIndex = 94;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.bBack_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 178);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(152, 441);
            this.dataGridView1.TabIndex = 100;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // lblSRNo
            // 
            this.lblSRNo.BackColor = System.Drawing.Color.White;
            this.lblSRNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSRNo.Location = new System.Drawing.Point(57, 96);
            this.lblSRNo.Name = "lblSRNo";
            this.lblSRNo.Size = new System.Drawing.Size(95, 20);
            this.lblSRNo.TabIndex = 101;
            this.lblSRNo.Text = "Sl No";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8F);
            this.label2.Location = new System.Drawing.Point(0, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 102;
            this.label2.Text = "Sl.No.";
            this.label2.UseMnemonic = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 103;
            this.label3.Text = "DSR No";
            this.label3.UseMnemonic = false;
            // 
            // dgHier
            // 
            this.dgHier.AllowUserToAddRows = false;
            this.dgHier.AllowUserToDeleteRows = false;
            this.dgHier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHier.Location = new System.Drawing.Point(158, 87);
            this.dgHier.Name = "dgHier";
            this.dgHier.ReadOnly = true;
            this.dgHier.Size = new System.Drawing.Size(822, 85);
            this.dgHier.TabIndex = 104;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(876, 289);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(104, 42);
            this.btnCopy.TabIndex = 105;
            this.btnCopy.Text = "Copy from another Item";
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancelCopy);
            this.panel1.Controls.Add(this.btnDoCopy);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cbItems);
            this.panel1.Location = new System.Drawing.Point(235, 280);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(437, 135);
            this.panel1.TabIndex = 106;
            this.panel1.Visible = false;
            // 
            // btnCancelCopy
            // 
            this.btnCancelCopy.Location = new System.Drawing.Point(332, 67);
            this.btnCancelCopy.Name = "btnCancelCopy";
            this.btnCancelCopy.Size = new System.Drawing.Size(88, 31);
            this.btnCancelCopy.TabIndex = 72;
            this.btnCancelCopy.Text = "Cancel";
            this.btnCancelCopy.UseVisualStyleBackColor = false;
            this.btnCancelCopy.Click += new System.EventHandler(this.btnCancelCopy_Click);
            // 
            // btnDoCopy
            // 
            this.btnDoCopy.Location = new System.Drawing.Point(332, 30);
            this.btnDoCopy.Name = "btnDoCopy";
            this.btnDoCopy.Size = new System.Drawing.Size(88, 31);
            this.btnDoCopy.TabIndex = 71;
            this.btnDoCopy.Text = "Copy";
            this.btnDoCopy.UseVisualStyleBackColor = false;
            this.btnDoCopy.Click += new System.EventHandler(this.btnDoCopy_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Item Id to copy from";
            // 
            // cbItems
            // 
            this.cbItems.DisplayMember = "ItemID";
            this.cbItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItems.FormattingEnabled = true;
            this.cbItems.Location = new System.Drawing.Point(162, 30);
            this.cbItems.Name = "cbItems";
            this.cbItems.Size = new System.Drawing.Size(153, 21);
            this.cbItems.TabIndex = 0;
            this.cbItems.ValueMember = "ItemId";
            // 
            // btnCopyEst
            // 
            this.btnCopyEst.Location = new System.Drawing.Point(876, 337);
            this.btnCopyEst.Name = "btnCopyEst";
            this.btnCopyEst.Size = new System.Drawing.Size(104, 58);
            this.btnCopyEst.TabIndex = 107;
            this.btnCopyEst.Text = "Copy from another Estimate";
            this.btnCopyEst.UseVisualStyleBackColor = false;
            this.btnCopyEst.Click += new System.EventHandler(this.btnCopyEst_Click);
            // 
            // frmEstMeas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(982, 653);
            this.ControlBox = false;
            this.Controls.Add(this.btnCopyEst);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.dgHier);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblSRNo);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lblNameOfWork);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.lblOccurs);
            this.Controls.Add(this.lblRID);
            this.Controls.Add(this.lblTotalQty);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDBID);
            this.Controls.Add(this.lblItemID);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.dgMeas);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmEstMeas";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmEstMeas_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEstMeas_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgMeas)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHier)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}

/*
 * Runs one Windows Forms screen for the item schedule: a heading combo fills a read-only grid, and
 * the selected grid row fills the detail panel beside it. Data access goes through cEditItem and
 * myDataAccess, while the form keeps the selection in ItemId, GorIunder, under and gori and its
 * mode in newItem and srItem. New, Edit, Find and Report each change which panels and buttons
 * show, and Save or Cancel returns to browsing and reloads the grid for the current heading.
 * Nearly every input shares txtItemId_TextChanged, so the Save buttons' Enabled state is the
 * unsaved-changes flag that FormClosing checks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Esta12
{
    public partial class frmItemsNew : Form
    {
        /// <summary>
        /// srItem comes from the SRItem column of the row last read by getItem. When true it
        /// disables Edit and Delete and makes doSave ask before updating. newItem is set by
        /// initFlds and cleared by Save or Cancel. While it is true, grid selection only refreshes
        /// fields through getItem1, and doSave inserts instead of updating.
        /// </summary>
        bool srItem,newItem;
        /// <summary>
        /// gori is the GorI code of the record shown, or of the kind chosen for a new one, and
        /// doAdd converts it to a byte. GorIunder is the GorI of the current grid row, which the
        /// Main Sub and Item radios check. under holds the parent ID that makeNewItemID extends.
        /// ItemId is the current row's column 0.
        /// </summary>
        string gori, under, GorIunder, ItemId;
        bool addFailed;

        public frmItemsNew()
        {
            InitializeComponent();
        }

        private void frmItemsNew_Load(object sender, EventArgs e)
        {
            // Columns must exist before anything is bound. loadItems turns auto-generation off, so
            // only these columns appear, and later code reads cells 0 and 4 by position.
            makeGrid();
            cDataGridV dgv = new cDataGridV();
            dgv.doDGWFormat(dataGridView1);
            dataGridView1.RowHeadersWidth = 20;
            cEditItem ei = new cEditItem();
            // Each report range combo gets the result of its own call. Both show ItemID and use
            // SortID as their value, so btnPrint_Click passes sort IDs to the report form.
            cbIDFrom.DataSource = ei.getAllItemIDs();
            cbIDTo.DataSource = ei.getAllItemIDs();
            // Binding cbSHead raises its SelectedIndexChanged, which clears the item ID and loads
            // the grid for the selected heading.
            loadSHeads();
            // With database ID P2007 both Analysis buttons are hidden. With any other ID they
            // show, but getItem enables them only for GorI 5 rows.
            if (GlobalClass.DBID == "P2007")
            {
                bAnalysis.Visible = false;
                btAnalysis.Visible = false;
            }
            else
            {
                bAnalysis.Visible = true;
                btAnalysis.Visible = true;
            }
        }
        private void loadSHeads()
        {
            try
            {
                cEditItem ei = new cEditItem();
                // A placeholder row with ItemId "0" is appended to the headings and then selected.
                // The combo therefore opens on the prompt text, and the grid is loaded with
                // loadItems("0") rather than for the first real heading.
                DataTable dt = ei.listMainSubItems(1);
                DataRow dR = dt.NewRow();
                dR["Descr"] = " <- Click here to select a SubHead -> ";
                dR["ItemId"] = "0";
                dt.Rows.Add(dR);
                cbSHead.DataSource = dt;
                cbSHead.SelectedValue = "0";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadSHeads");
            }
        }
        private void loadItems(string itemid)
        {
            try
            {
                // The grid is unbound first and auto-generation is turned off, which keeps it to
                // the five makeGrid columns. Otherwise every column that getItems returns would be
                // added as well.
                dataGridView1.DataSource = null;
                dataGridView1.AutoGenerateColumns = false;
                cEditItem ei = new cEditItem();
                // cbNS.Checked is passed as the second argument, so the N.S. Only box changes the
                // list for the same heading.
                dataGridView1.DataSource = ei.getItems(itemid, cbNS.Checked);
                if (dataGridView1.Rows.Count > 0)
                {
                    // Selecting row 0 gives SelectionChanged a current row to load into the detail
                    // panel. makeBold runs last because rebinding rebuilds the rows and drops
                    // their per-cell fonts.
                    dataGridView1.Rows[0].Selected = true;
                }
                makeBold();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadItems");
            }

        }
        private void makeGrid()
        {
            try
            {
                // Column order is relied on elsewhere: index 0 must hold ItemID and index 4 must
                // hold GorI, which SelectionChanged and makeBold read.
                DataGridViewTextBoxColumn dgvtcID = new DataGridViewTextBoxColumn();
                dgvtcID.DataPropertyName = "ItemID";
                dgvtcID.HeaderText = "Item ID";
                dgvtcID.ValueType = typeof(string);
                dgvtcID.Width = 70;
                dataGridView1.Columns.Add(dgvtcID);

                DataGridViewTextBoxColumn dgvtcWS = new DataGridViewTextBoxColumn();
                dgvtcWS.DataPropertyName = "EFDescr";
                dgvtcWS.HeaderText = "Description";
                dgvtcWS.ValueType = typeof(string);
                dgvtcWS.Width = 170;
                dataGridView1.Columns.Add(dgvtcWS);

                DataGridViewTextBoxColumn dgvtc = new DataGridViewTextBoxColumn();
                dgvtc.DataPropertyName = "Price";
                dgvtc.HeaderText = "Rate";
                dgvtc.ValueType = typeof(decimal);
                dgvtc.Width = 60;
                // Rates display with two decimals and group separators; for example, 1234.5 shows
                // as 1,234.50 in an en-US culture.
                dgvtc.DefaultCellStyle.Format = "N2";
                dgvtc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dataGridView1.Columns.Add(dgvtc);

                DataGridViewCheckBoxColumn dgvtcAnal = new DataGridViewCheckBoxColumn();
                dgvtcAnal.DataPropertyName = "Analysis";
                dgvtcAnal.HeaderText = "Anal";
                dgvtcAnal.Width = 30;
                dataGridView1.Columns.Add(dgvtcAnal);

                // The GorI column has no header and is only 20 pixels wide. It stays because cell
                // 4 supplies GorIunder and decides which rows makeBold sets in bold.
                DataGridViewTextBoxColumn dgvtcgori = new DataGridViewTextBoxColumn();
                dgvtcgori.DataPropertyName = "GorI";
                dgvtcgori.ValueType = typeof(int);
                dgvtcgori.Width = 20;
                dataGridView1.Columns.Add(dgvtcgori);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "makeGrid");
            }

        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentRow != null)
                {
                    // ItemId and GorIunder follow the current row even while adding, so the Main
                    // Sub and Item checks test whichever row is selected when the radio is
                    // clicked.
                    ItemId = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    GorIunder = dataGridView1.CurrentRow.Cells[4].Value.ToString();
                    // While adding, only the detail fields are refreshed through getItem1.
                    // txtItemId, under and the gori field keep the values set up for the new
                    // record.
                    if (newItem)
                    {
                        getItem1();
                    }
                    else
                    {
                        // Setting txtItemId fires txtItemId_TextChanged and enables Save; getItem
                        // runs afterwards and disables it again, so the order matters. under takes
                        // the full selected ID as the parent for a later New.
                        txtItemId.Text = ItemId;
                        under = ItemId;
                        getItem();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dataGridView1_SelectionChanged");
            }

        }

        private void getItem()
        {
            System.Data.SqlServerCe.SqlCeDataReader dr = null;
            try
            {
                cEditItem ei = new cEditItem();
                // Everything below runs once per row the reader returns. If it returns none, the
                // panel keeps its previous contents and the Save state is left unchanged.
                dr = ei.getItem(ItemId);
                byte leadid = 0;
                while (dr.Read())
                {
                    // This assigns the gori field, so the loaded row's kind drives the GorI 5
                    // branch and the radio enabling below.
                    gori = dr["GorI"].ToString();
                    txtSubHead.Text = dr["EFDescr"].ToString();
                    // SR items can be viewed and analysed but not edited or deleted from either
                    // the toolbar or the side buttons. srItem also makes doSave ask for
                    // confirmation.
                    srItem = (bool)dr["SRItem"];
                    bOpen.Enabled = !srItem;
                    btnEdit.Enabled = !srItem;
                    bDelete.Enabled = !srItem;
                    btnDel.Enabled = !srItem;
                    // GorI 5 rows carry the rate, units, material quantities and lead rates. Every
                    // other code is treated as a heading with only a description.
                    if (gori.Equals("5"))
                    {
                        txtRate.Text = dr["Price"].ToString();
                        txtEUnit.Text = dr["EUnit"].ToString();
                        txtNUnit.Text = dr["NUnit"].ToString();
                        txtCement.Text = dr["Cement"].ToString();
                        txtWCement.Text = dr["WCement"].ToString();
                        txtBitumen.Text = dr["Bitumen"].ToString();
                        // Setting SelectedIndex fires cmbLead_SelectedIndexChanged, so doLeadCode
                        // already runs here, before rateFeeding hides the lead groups again.
                        cmbLead.SelectedIndex = Convert.ToByte(dr["LeadType"].ToString());
                        leadid = Convert.ToByte(dr["LeadType"].ToString());
                        txt1km.Text = dr["R1"].ToString();
                        txt2km.Text = dr["R2"].ToString();
                        txt3km.Text = dr["R3"].ToString();
                        txt4km.Text = dr["R4"].ToString();
                        txt5km.Text = dr["R5"].ToString();
                        txt10km.Text = dr["R10"].ToString();
                        txt20km.Text = dr["R20"].ToString();
                        txt21km.Text = dr["R21"].ToString();
                        txt50km.Text = dr["R500"].ToString();
                        txt51km.Text = dr["R550"].ToString();
                        txtLeadUnit.Text = dr["LeadUnit"].ToString();
                        cbAnalysis.Checked = Convert.ToBoolean(dr["Analysis"].ToString());
                        chkDerived.Checked = Convert.ToBoolean(dr["Special"].ToString());
                        bAnalysis.Enabled = true;
                        btAnalysis.Enabled = true;
                        // if it is an item
                        chkItem.Checked = true;
                        // rateFeeding always hides the lead groups, so doLeadCode has to follow it
                        // to show gLead1 or gLead2 for the stored lead type.
                        rateFeeding(true);
                        doLeadCode(leadid);                         
                    }
                    else
                    {
                        chkItem.Checked = false;
                        cbAnalysis.Checked = false;
                        bAnalysis.Enabled = false;
                        btAnalysis.Enabled = false;
                        rateFeeding(false);
                    }
                    // The kind radios stay hidden while browsing and bNew_Click shows them. Each
                    // code enables the kinds offered below that row; for example, a GorI 1 row
                    // enables Main Item and Item, and a GorI 3 row enables only Item.
                    rMainItem.Visible = false;
                    rItem.Visible = false;
                    rMainSub.Visible = false;
                    label5.Text = "Item Details";
                    if (gori.Equals("1"))
                    {
                        rMainItem.Enabled = true;
                        rItem.Enabled = true;
                    }
                    if (gori.Equals("2"))
                    {
                        rMainSub.Enabled = true;
                        rItem.Enabled = true;
                    }
                    if (gori.Equals("3"))
                    {
                        rItem.Enabled = true;
                    }
                    if (gori.Equals("4"))
                    {
                        rItem.Enabled = true;
                    }

                    // Every field assignment above fired txtItemId_TextChanged. Disabling Save at
                    // the end marks the freshly loaded record as unchanged.
                    bSave.Enabled = false;
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getItem");
            }
            finally
            {
                if (dr != null)
                {
                    dr.Dispose();
                }
            }


        }
        private void getItem1()
        {
            System.Data.SqlServerCe.SqlCeDataReader dr = null;
            try
            {
                cEditItem ei = new cEditItem();
                dr = ei.getItem(ItemId);
                // This local gori hides the field, so reading a row here does not change the kind
                // chosen for the record being added.
                string gori = "";
                while (dr.Read())
                {
                    gori = dr["GorI"].ToString();
                    txtSubHead.Text = dr["EFDescr"].ToString();
                    if (gori.Equals("5"))
                    {
                        // Unlike getItem, this shows the rate and lead rates with two decimals, so
                        // a stored 12.5 appears as 12.50.
                        txtRate.Text = Convert.ToDecimal(dr["Price"].ToString()).ToString("N2");
                        txtEUnit.Text = dr["EUnit"].ToString();
                        txtNUnit.Text = dr["NUnit"].ToString();
                        txtCement.Text = dr["Cement"].ToString();
                        txtWCement.Text = dr["WCement"].ToString();
                        txtBitumen.Text = dr["Bitumen"].ToString();
                        cmbLead.SelectedIndex = Convert.ToByte(dr["LeadType"].ToString());
                        Convert.ToByte(dr["LeadType"].ToString());
                        txt1km.Text = Convert.ToDecimal(dr["R1"].ToString()).ToString("N2");
                        txt2km.Text = Convert.ToDecimal(dr["R2"].ToString()).ToString("N2");
                        txt3km.Text = Convert.ToDecimal(dr["R3"].ToString()).ToString("N2");
                        txt4km.Text = Convert.ToDecimal(dr["R4"].ToString()).ToString("N2");
                        txt5km.Text = Convert.ToDecimal(dr["R5"].ToString()).ToString("N2");
                        txt10km.Text = Convert.ToDecimal(dr["R10"].ToString()).ToString("N2");
                        txt20km.Text = Convert.ToDecimal(dr["R20"].ToString()).ToString("N2");
                        txt21km.Text = Convert.ToDecimal(dr["R21"].ToString()).ToString("N2");
                        txt50km.Text = Convert.ToDecimal(dr["R500"].ToString()).ToString("N2");
                        txt51km.Text = Convert.ToDecimal(dr["R550"].ToString()).ToString("N2");
                        txtLeadUnit.Text = dr["LeadUnit"].ToString();
                    }
                    // Save is disabled after the refill, so selecting another row during an
                    // addition leaves nothing marked as changed until the user types again.
                    bSave.Enabled = false;
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getItem");
            }
            finally
            {
                if (dr != null)
                {
                    dr.Dispose();
                }
            }


        }
        /// <summary>
        /// gbLeadUnit and both lead groups are hidden whatever the argument is. Callers that need
        /// them call doLeadCode afterwards.
        /// </summary>
        private void rateFeeding(bool visible)
        {
            chkDerived.Visible = visible;
            gb0.Visible = visible;
            gbCement.Visible = visible;
            gbCType.Visible = visible;
            gbLeadUnit.Visible = false;
            gLead1.Visible = false;
            gLead2.Visible = false;
        }
        /// <summary>
        /// The value is cmbLead's index: 0 None hides all lead inputs, 1 Mechanical shows the
        /// distance bands in gLead1, and 2 Manual shows the 50m steps in gLead2. Any non-zero value
        /// also shows the lead unit and the carriage type group.
        /// </summary>
        private void doLeadCode(byte leadType)
        {
            gbLeadUnit.Visible = false;
            gLead1.Visible = false;
            gLead2.Visible = false;
            if (leadType > 0)
            {
                gbLeadUnit.Visible = true;
                gbCType.Visible = true;
                if (leadType == 1)
                {
                    gLead1.Visible = true;
                }
                else
                {
                    gLead2.Visible = true;
                }
            }
        }
        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void bAnalysis_Click(object sender, EventArgs e)
        {
            try
            {
                // The analysis form gets the item ID and SR flag through GlobalClass statics and
                // the rate text through mPrie. It opens as an MDI child of whichever form is
                // active at that moment.
                GlobalClass.ItemID = txtItemId.Text;
                GlobalClass.srItem = this.srItem;
                frmAnalysis frmA = new frmAnalysis();
                frmA.mPrie = txtRate.Text;
                frmA.MdiParent = Form.ActiveForm;
                frmA.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bAnalysis_Click");
            }

        }
        private void bDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // txtItemId is cleared on every heading change and refilled only when a row loads,
                // so this check stops a delete when nothing is chosen.
                if (!txtItemId.Text.Equals(""))
                {
                    string qs = "Are you sure to delete : " + txtItemId.Text;
                    DialogResult dRes = MessageBox.Show(this, qs, "Confirmation",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dRes == DialogResult.Yes)
                    {
                        deleteMainSub();
                    }
                }
                else
                {
                    MessageBox.Show(this, "Please select row to Delete", "Delete",
                                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bDelete_Click");
            }
        }
        private void deleteMainSub()
        {
            try
            {
                clsSortID sortID = new clsSortID();
                // Deletion works by sort ID, so the displayed item ID is converted with clsSortID
                // before delSHead. The grid is then reloaded for the current heading.
                string sortid = sortID.SortID(txtItemId.Text);
                myDataAccess mDA = new myDataAccess();
                mDA.delSHead(sortid);
                loadItems(cbSHead.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "deleteMainSub");
            }
        }

        private void bNew_Click(object sender, EventArgs e)
        {
            // All three kind radios are shown unchecked, and doNewItem starts a plain Item by
            // default. Clicking Main Item or Main Sub afterwards switches the kind and renumbers.
            rMainItem.Visible = true;
            rMainSub.Visible = true;
            rItem.Visible = true;
            rMainItem.Checked = false;
            rMainSub.Checked = false;
            rItem.Checked = false;
            // show4New(true) hides pnlNew, but doNewItem calls show4New(false) straight after, so
            // the panel ends up visible.
            show4New(true);
            bSave.Enabled = false;
            btnSave.Enabled = false;
            doNewItem();
        }
        /// <summary>
        /// The argument is inverted: true hides pnlNew and false shows it.
        /// </summary>
        private void show4New(bool show)
        {
            pnlNew.Visible = !show;
        }

        private void btnCancelNew_Click(object sender, EventArgs e)
        {
            show4New(false);
        }
        private void enableNew(bool enable)
        {
            // New mode shows Save and Cancel on the toolbar and hides New, Edit and Delete. The
            // heading combo is locked, but the grid stays usable so a parent row can be picked.
            // Save stays disabled until a field changes.
            bSave.Visible = enable;
            bCancel.Visible = enable;
            pnlNew.Visible = true;
            pnlNew.Enabled = enable;
            bNew.Visible = !enable;
            bOpen.Visible = !enable;
            bDelete.Visible = !enable;
            bAnalysis.Enabled = false;
            btAnalysis.Enabled = false;
            cbSHead.Enabled = !enable;
            btnSave.Enabled = false;
            btCancel.Enabled = enable;
            btnNew.Enabled = !enable;
            btnEdit.Enabled = !enable;
            btnDel.Enabled = !enable;
            btAnalysis.Enabled = false;
        }
        private void makeNewItemID()
        {
            try
            {
                myDataAccess mDA = new myDataAccess();
                string newItemID = "";
                // The new ID is the parent ID, a dot, and whatever NewItemID returns for that
                // parent; for example, under "12" with a returned "7" gives "12.7". Setting
                // txtItemId enables Save through TextChanged.
                newItemID = under + "." + mDA.NewItemID(under);
                txtItemId.Text = newItemID;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "makeNewItemID");
            }
        }
        private void initFlds()
        {
            try
            {
                // Each cleared box fires TextChanged. NUnit starts at 1 rather than empty.
                txtSubHead.Text = "";
                txtRate.Text = "";
                txtEUnit.Text = "";
                txtNUnit.Text = "1";
                txtCement.Text = "";
                txtWCement.Text = "";
                txtBitumen.Text = "";
                txt1km.Text = "";
                txt2km.Text = "";
                txt3km.Text = "";
                txt4km.Text = "";
                txt5km.Text = "";
                txt10km.Text = "";
                txt20km.Text = "";
                txt21km.Text = "";
                txt50km.Text = "";
                txt51km.Text = "";
                chkItem.Checked = false;
                cbAnalysis.Checked = false;
                chkDerived.Checked = false;
                txtLeadUnit.Text = "";
                srItem = false;
                // newItem is set here, so every path that starts an addition goes through
                // initFlds.
                newItem = true;
                // Resetting the lead index fires doLeadCode(0), which hides the lead groups for
                // the blank record.
                cmbLead.SelectedIndex = 0;
                txtSubHead.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "make4New");
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            doSave();
        }
        private void doSave()
        {
            try
            {
                // New mode is left only when doAdd succeeds. doAdd catches and reports its own
                // errors instead of throwing, so a failure keeps the entered record open.
                if (newItem)
                {
                    doAdd();
                    if (addFailed)
                    {
                        return;
                    }
                    enableNew(false);
                    newItem = false;
                }
                else
                {
                    // Updating an SR item needs confirmation. Answering No skips the update, but
                    // the code below still leaves edit mode.
                    if (srItem)
                    {
                        string qs = "Modification of SR Item is not desirable, do you want to continue";
                        DialogResult dRes = MessageBox.Show(this, qs, "SR Item",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        if (dRes == DialogResult.Yes)
                        {
                            doUpdate();
                        }
                    }
                    else
                    {
                        doUpdate();
                    }
                }
                // Unless the insert failed, the form returns to browsing and the grid reloads for
                // the selected heading. That reload reselects row 0 and loads its details.
                enableEdit(false);
                loadItems(cbSHead.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bSave_Click");
            }
        }
        private void doAdd()
        {
            addFailed = false;
            try
            {
                cEditItem ei = new cEditItem();
                string[] Parts;
                // The first dot-separated part of the new ID is sent as under; for example,
                // "12.3.5" gives "12".
                Parts = txtItemId.Text.Split('.');
                string under = Parts[0];
                // The kind comes from the gori field set by a radio or by doNewItem. A GorI 5
                // record is stored with all its rate fields; any other kind is stored as a heading
                // with only ID, description and parent.
                byte gorid = Convert.ToByte(this.gori);
                if (gorid.Equals(5))
                {
                    decimal r1, r2, r3, r4, r5, r10, r20, r21, r50, r55,
                                    nunit, price, cement = 0, wcement = 0, bitumen = 0;
                    // An empty box counts as 0. Any text left in a box has already passed
                    // txtNUnit_Validating, which lets through only what decimal.TryParse accepts.
                    r1 = txt1km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt1km.Text);
                    r2 = txt2km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt2km.Text);
                    r3 = txt3km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt3km.Text);
                    r4 = txt4km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt4km.Text);
                    r5 = txt5km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt5km.Text);
                    r10 = txt10km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt10km.Text);
                    r20 = txt20km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt20km.Text);
                    r21 = txt21km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt21km.Text);
                    r50 = txt50km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt50km.Text);
                    r55 = txt51km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt51km.Text);
                    nunit = txtNUnit.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtNUnit.Text);
                    byte LeadType = 0;
                    // LeadType stays 0 unless a lead type beyond None is chosen.
                    if (this.cmbLead.SelectedIndex > 0)
                    {
                        LeadType = Convert.ToByte(this.cmbLead.SelectedIndex);
                    }
                    price = txtRate.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtRate.Text);
                    cement = txtCement.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtCement.Text);
                    wcement = txtWCement.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtWCement.Text);
                    bitumen = txtBitumen.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtBitumen.Text);
                    ei.addItem(txtItemId.Text, txtSubHead.Text, under, gorid, nunit, txtEUnit.Text,
                        1, price, cement, wcement, bitumen, LeadType,
                        r1, r2, r3, r4, r5, r10, r20, r21, r50, r55, chkDerived.Checked);
                    // doMakeHier is called only for GorI 5 items, after the insert, with the new
                    // item's ID.
                    ei.doMakeHier(txtItemId.Text);
                }
                else
                {
                    ei.addSubHead(txtItemId.Text, txtSubHead.Text, under, gorid);
                }
            }
            catch (Exception ex)
            {
                addFailed = true;
                MessageBox.Show(ex.Message, "doAdd");
            }

        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // Cancelling an addition leaves new mode and disables Save. Cancelling an edit only
            // returns to browsing, and the typed values stay in the fields until another row is
            // loaded.
            if (newItem)
            {
                enableNew(false);
                newItem = false;
                bSave.Enabled = false;
                btnSave.Enabled = false;
            }
            else
            {
                enableEdit(false);
            }
        }
        private void rMainSub_Click(object sender, EventArgs e)
        {
            try
            {
                // A Main Sub can be added only when the selected row has GorI 2. For any other
                // row, a stop message names that row's ID.
                if (!GorIunder.Equals("2"))
                {
                    string qs = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    MessageBox.Show(this, "Main sub cannot be created under " + qs, "New Main sub",
                                         MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    if (dataGridView1.Rows.Count > 0)
                    {
                        // Unlike Main Item, the full selected ID is kept as the parent, so a Main
                        // Sub under "12.3" gets an ID beginning "12.3.".
                        under = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    }
                    show4New(false);
                    enableNew(true);
                    initFlds();
                    makeNewItemID();
                    rateFeeding(false);
                    // gori is set after initFlds and makeNewItemID, so the record is saved as GorI
                    // 3 with its rate groups hidden.
                    gori = "3";
                    label5.Text = "New Main Sub Item";
                    chkItem.Checked = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "rMainSub_Click");
            }

        }
        private void rItem_Click(object sender, EventArgs e)
        {
            try
            {
                // An Item cannot be added under a row that is itself a GorI 5 item. Any other row
                // becomes the parent and is kept as its full ID.
                if (GorIunder.Equals("5"))
                {
                    string qs = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    MessageBox.Show(this, "Item cannot be created under " + qs, "New Item",
                                         MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    if (dataGridView1.Rows.Count > 0)
                    {
                        under = dataGridView1.CurrentRow.Cells[0].Value.ToString();
                    }
                    show4New(false);
                    enableNew(true);
                    initFlds();
                    makeNewItemID();
                    rateFeeding(true);
                    gori = "5";
                    label5.Text = "New Item";
                    chkItem.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "rMainSub_Click");
            }

        }
        private void cmbLead_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index becomes the lead type, so changing the combo shows or hides the
            // matching rate groups at once.
            byte leadType = Convert.ToByte(this.cmbLead.SelectedIndex.ToString());
            doLeadCode(leadType);
        }
        private void bOpen_Click(object sender, EventArgs e)
        {
            // ItemId comes from the last grid selection. Edit mode locks the grid and the heading
            // combo until Save or Cancel.
            if (!string.IsNullOrEmpty(ItemId))
            {
                enableEdit(true);
                newItem = false;
                bSave.Enabled = false;
                btnSave.Enabled = false;
                txtSubHead.Focus();
            }
            else
            {
                MessageBox.Show(this, "Please select row to Edit", "Edit",
                                          MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void enableEdit(bool enable)
        {
            // Edit mode hides every navigation control and disables the grid, so the selection
            // cannot move while a record is open. Calling it with false restores browsing and
            // leaves pnlNew visible but disabled as a read-only view.
            bSave.Visible = enable;
            bCancel.Visible = enable;
            pnlNew.Visible = true;
            pnlNew.Enabled = enable;
            bPrint.Visible = !enable;
            bFind.Visible = !enable;
            bNew.Visible = !enable;
            bOpen.Visible = !enable;
            bDelete.Visible = !enable;
            bFind.Visible = !enable;
            bAnalysis.Enabled = false;
            btAnalysis.Enabled = false;
            cbSHead.Enabled = !enable;
            dataGridView1.Enabled = !enable;
            btnSave.Enabled = false;
            btCancel.Enabled = enable;
            btnNew.Enabled = !enable;
            btnEdit.Enabled = !enable;
            btnDel.Enabled = !enable;
            btnFind.Enabled = !enable;
            btnRep.Enabled = !enable;
            btAnalysis.Enabled = false;
            rMainItem.Visible = !enable;
            rItem.Visible = !enable;
            rMainSub.Visible = !enable;
        }
        private void doUpdate()
        {
            try
            {
                cEditItem ei = new cEditItem();
                // The branch follows chkItem, which getItem checks only for GorI 5 rows, rather
                // than the gori field. A heading update sends only the ID and description.
                if (this.chkItem.Checked)
                {
                    decimal r1, r2, r3, r4, r5, r10, r20, r21, r50, r55,
                        nunit, price, cement, wcement, bitumen;
                    r1 = txt1km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt1km.Text);
                    r2 = txt2km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt2km.Text);
                    r3 = txt3km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt3km.Text);
                    r4 = txt4km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt4km.Text);
                    r5 = txt5km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt5km.Text);
                    r10 = txt10km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt10km.Text);
                    r20 = txt20km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt20km.Text);
                    r21 = txt21km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt21km.Text);
                    r50 = txt50km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt50km.Text);
                    r55 = txt51km.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txt51km.Text);
                    nunit = txtNUnit.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtNUnit.Text);
                    // As in doAdd, empty boxes count as 0. The lead unit text is sent exactly as
                    // typed.
                    byte LeadType = Convert.ToByte(this.cmbLead.SelectedIndex);
                    price = txtRate.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtRate.Text);
                    cement = txtCement.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtCement.Text);
                    wcement = txtWCement.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtWCement.Text);
                    bitumen = txtBitumen.Text.Equals(string.Empty) ? 0 : Convert.ToDecimal(txtBitumen.Text);                   
                    ei.updateItem(txtItemId.Text, txtSubHead.Text, nunit, txtEUnit.Text, 1,
                     price, cement, wcement, bitumen,
                     LeadType, r1, r2, r3, r4, r5, r10, r20, r21, r50, r55, txtLeadUnit.Text,chkDerived.Checked);
                }
                else
                {
                    ei.updateSubHead(txtItemId.Text, txtSubHead.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doUpdate");
            }


        }

        private void doNewItem()
        {
            try
            {
                show4New(false);
                enableNew(true);
                initFlds();
                // Only the first dot-separated part of under is kept, so the default new Item goes
                // directly under the top-level ID; for example, "12.3" becomes "12".
                string[] parts = under.Split('.');
                under = parts[0];
                makeNewItemID();
                rateFeeding(true);
                gori = "5";
                label5.Text = "New Item";
                chkItem.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doNewItem");
            }
        }
        /// <summary>
        /// This is the shared TextChanged handler for the ID, description, unit, rate, material,
        /// lead-rate and lead-unit boxes and for the Derived check box. Enabling Save here is how
        /// the form records unsaved changes.
        /// </summary>
        private void txtItemId_TextChanged(object sender, EventArgs e)
        {
            bSave.Enabled = true;
            btnSave.Enabled = true;
        }

        private void frmItemsNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // bSave.Enabled serves as the dirty flag. Cancel keeps the form open, Yes saves and
            // then closes, and No closes without saving. The close goes ahead even when doSave has
            // reported an error, because doSave catches its own exceptions.
            if (bSave.Enabled)
            {
                DialogResult res = MessageBox.Show(this, "Do you want to save changes", "Save",
                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (res == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (res == DialogResult.Yes)
                {
                    doSave();
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        private void txtNUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            String keyChar = e.KeyChar.ToString();

            // Digits, minus, dot and backspace pass, and every other key is swallowed. Input such
            // as "1.2.3" or pasted text still gets through, and txtNUnit_Validating rejects it.
            if (!Char.IsDigit(e.KeyChar) && keyChar != "-" && keyChar != "." && keyChar != "\b")
            {
                e.Handled = true;
            }
        }

        private void txtNUnit_Validating(object sender, CancelEventArgs e)
        {
            TextBox thisControl = (TextBox)sender;
            decimal dVal;
            // Every numeric box uses this handler. Empty text also fails TryParse, so a visited
            // box left blank becomes 0, and e.Cancel keeps focus in the box.
            if (!decimal.TryParse(thisControl.Text, out dVal))
            {
                MessageBox.Show(this, "Please enter a valid number", "Invalid",
                MessageBoxButtons.OK, MessageBoxIcon.Stop);

                thisControl.Text = "0";
                e.Cancel = true;
            }
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            enablePrint(true);
        }

        private void btnCancelPrint_Click(object sender, EventArgs e)
        {
            enablePrint(false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Report number 802 is passed through GlobalClass, and the range combos supply sort
            // IDs. showAll and showNS are set only when their boxes are ticked. The dialog is
            // modal, so the default cursor returns once it closes.
            GlobalClass.ReportNo = 802;
            frmShowReport frmSR = new frmShowReport();
            frmSR.idFrom = cbIDFrom.SelectedValue.ToString();
            frmSR.idTo = cbIDTo.SelectedValue.ToString();
            if (cbAll.Checked)
            {
                frmSR.showAll = true;
            }
            if (cbNSOnly.Checked)
            {
                frmSR.showNS = true;
            }
            frmSR.ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            cbIDFrom.Enabled = !cbAll.Checked;
            cbIDTo.Enabled = !cbAll.Checked;
        }

        private void bFind_Click(object sender, EventArgs e)
        {
            enableFind(true);
            textBox1.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            enableFind(false);
        }
        private void enableFind(bool enable)
        {
            // Find and Report share the same area: each hides the detail panel, side buttons,
            // heading combo and grid and disables the toolbar. The false call restores them and
            // shows pnlNew again.
            pFind.Visible = enable;
            pnlNew.Visible = !enable;
            pnlButtons.Visible = !enable;
            cbNS.Visible = !enable;
            toolStrip1.Enabled = !enable;
            dataGridView1.Visible = !enable;
            cbSHead.Visible = !enable;            
        }
        private void enablePrint(bool enable)
        {
            pnlPrint.Visible = enable;
            pnlNew.Visible = !enable;
            pnlButtons.Visible = !enable;
            cbNS.Visible = !enable;
            toolStrip1.Enabled = !enable;
            dataGridView1.Visible = !enable;
            cbSHead.Visible = !enable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.DataSource = null;
                dataGridView1.AutoGenerateColumns = false;
                cEditItem ei = new cEditItem();
                // The ID radio selects search mode 1 and Description selects mode 2. The Begin
                // with box is passed as the third argument.
                if (rID.Checked)
                {
                    dataGridView1.DataSource = ei.getItemsDesc(1, textBox1.Text,cbStart.Checked);
                }
                else
                {
                    dataGridView1.DataSource = ei.getItemsDesc(2, textBox1.Text,cbStart.Checked);
                }
                // The grid now shows search results instead of a heading's items until the heading
                // combo or the N.S. box reloads it.
                int numrows = dataGridView1.Rows.Count;
                MessageBox.Show(this, numrows.ToString() + " Rows found in your last search", "Search",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.Rows[0].Selected = true;
                }
                enableFind(false);
                makeBold();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadItems");
            }

        }

        private void cbNSOnly_CheckedChanged(object sender, EventArgs e)
        {
            cbIDFrom.Enabled = !cbNSOnly.Checked;
            cbIDTo.Enabled = !cbNSOnly.Checked;
            cbAll.Enabled = !cbNSOnly.Checked;
        }

        private void bVideo_Click(object sender, EventArgs e)
        {
            string strExeFilePath = Path.GetDirectoryName(Application.ExecutablePath);
            string strWorkPath = strExeFilePath + @"\Video\NS_item_anal.mp4";
            System.Diagnostics.Process.Start("file://" + strWorkPath);
        }

        private void cbSHead_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The item ID is cleared before reloading so Delete and Analysis do not act on a
                // row from the previous heading. Clearing it fires TextChanged, so Save is
                // disabled again straight away in case no row loads.
                txtItemId.Text = "";
                bSave.Enabled = false;
                btnSave.Enabled = false;
                loadItems(cbSHead.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "cbSHead_SelectedIndexChanged");
            }
        }

        private void cbNS_CheckedChanged(object sender, EventArgs e)
        {
            loadItems(cbSHead.SelectedValue.ToString());
        }

        private void makeBold()
        {
            try
            {
                cdCopyItem cci = new cdCopyItem();
                foreach (DataGridViewRow Myrow in dataGridView1.Rows)
                {
                    // Cell 4 is the GorI column. Rows with any code other than 5 are headings and
                    // get a bold ID and description; for example, GorI 2 is bold and GorI 5 is
                    // plain. A non-numeric value throws, and the catch ends the loop for the
                    // remaining rows.
                    string tem = Myrow.Cells[4].FormattedValue as string;
                    int aa = int.Parse(tem);
                    if (aa != 5)
                    {
                        Myrow.Cells[0].Style.Font = new Font(dataGridView1.DefaultCellStyle.Font.FontFamily,
                        dataGridView1.DefaultCellStyle.Font.Size, FontStyle.Bold);
                        Myrow.Cells[1].Style.Font = new Font(dataGridView1.DefaultCellStyle.Font.FontFamily,
                        dataGridView1.DefaultCellStyle.Font.Size, FontStyle.Bold);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "makeBold");
            }
        }

        private void rMainItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A Main Item always goes directly under the top-level part of under; for example,
                // "12.3" gives the parent "12". It is saved as GorI 2 with no rate fields.
                string[] parts = under.Split('.');
                under = parts[0];
                show4New(false);
                enableNew(true);
                initFlds();
                makeNewItemID();
                rateFeeding(false);
                gori = "2";
                label5.Text = "New Main Item";
                chkItem.Checked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "rMainItem_Click");
            }
        }

        private void btnGorI4to5_Click(object sender, EventArgs e)
        {
            // The GorI 4 to 5 conversion runs for every database ID except C2013 and is given the
            // current database ID.
            if (!GlobalClass.DBID.Equals("C2013"))
            {
                Cursor.Current = Cursors.WaitCursor;
                myDataAccess mDa = new myDataAccess();
                mDa.doChangeGorI4to5(GlobalClass.DBID);
                Cursor.Current = Cursors.Default;
            }

        }


    }
}

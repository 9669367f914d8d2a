/*
 * Locations of the running schedule and their market rates (cMktRates): add a location (which
 * seeds a rate per material at the material's rate), rename or delete it, and edit the rates in
 * the grid. A changed market rate alone is saved with myDataAccessEst.updateMktPrice, a changed
 * basic price, discount, ED or VAT with cMktRates.updateMktPrice. Print is report 801 or 8010.
 */
using System;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmMktRates : Form
    {
        public frmMktRates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// cbType is set before any location is bound, and the SelectionChanged call to loadRates
        /// it causes finds no selected location and only clears the grid.
        /// </summary>
        private void frmMktRates_Load(object sender, EventArgs e)
        {
            try
            {
                cEditItem ei = new cEditItem();
                cbFrom.DataSource = ei.listMaterialIDs();
                cbTo.DataSource = ei.listMaterialIDs();
                cbType.SelectedIndex = 0;
                loadLocations();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmMktRates_Load");
            }
        }

        /// <summary>
        /// Binding cbLoc can already raise SelectedIndexChanged and load rates; the explicit call
        /// then loads the selected location again and clears the grid when the list is empty.
        /// </summary>
        private void loadLocations()
        {
            cMktRates mr = new cMktRates();
            cbLoc.DataSource = mr.getLocations();
            loadRates(null, EventArgs.Empty);
        }

        internal void loadRates(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that with no location or type selected the grid is empty and
                // does not keep the previous location's rates.
                dataGridView1.DataSource = null;
                if (cbLoc.SelectedIndex >= 0 && cbType.SelectedIndex >= 0)
                {
                    cMktRates mr = new cMktRates();
                    // "4 Carriage" gives 4 and "0 All" gives 0, the first character of the combo
                    // text.
                    byte type = Convert.ToByte(cbType.Text.Substring(0, 1));
                    dataGridView1.DataSource = mr.getMarketRates(Convert.ToInt64(cbLoc.SelectedValue), type);
                    foreach (DataGridViewColumn col in dataGridView1.Columns)
                    {
                        // Only MktPrice, BP, Discount, ED and VAT can be edited; every other
                        // column is made read-only, whatever getMarketRates returns.
                        col.ReadOnly = Array.IndexOf(new string[] { "MktPrice", "BP", "Discount", "ED", "VAT" }, col.Name) < 0;
                    }
                    // ID stays in the grid, hidden, because CellEndEdit reads it to find the rate
                    // row; a table without an ID column makes this line throw and the message is
                    // shown.
                    dataGridView1.Columns["ID"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadRates");
            }
        }

        internal void bAdd_Click(object sender, EventArgs e)
        {
            try
            {
                cMktRates mr = new cMktRates();
                // The new name is checked against the existing locations before adding; a match
                // stops the add with a message and leaves the list unchanged.
                if (mr.locationExists(txtLoc.Text))
                {
                    MessageBox.Show(this, "Location " + txtLoc.Text + " already exists", "Add Location",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    mr.addLoc(txtLoc.Text);
                    loadLocations();
                    // After the reload, setting the text selects the new location by its display
                    // name, and SelectedIndexChanged loads its rates.
                    cbLoc.Text = txtLoc.Text;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bAdd_Click");
            }
        }

        internal void bRename_Click(object sender, EventArgs e)
        {
            try
            {
                cMktRates mr = new cMktRates();
                // The selected location is renamed by its LocID; unlike Add, no duplicate name
                // check is made.
                mr.updateLoc(Convert.ToInt64(cbLoc.SelectedValue), txtLoc.Text);
                loadLocations();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bRename_Click");
            }
        }

        internal void bDelLoc_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show(this, "Are you sure to delete : " + cbLoc.Text, "Confirmation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    cMktRates mr = new cMktRates();
                    mr.delLoc(Convert.ToInt64(cbLoc.SelectedValue));
                    loadLocations();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bDelLoc_Click");
            }
        }

        internal void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow r = dataGridView1.Rows[e.RowIndex];
                // ID and MktPrice are read for every edit; a MktPrice edit saves that price alone
                // with GlobalClass.DBID, and an edit of any other column sends the market price
                // with BP, Discount, ED and VAT.
                long id = Convert.ToInt64(r.Cells["ID"].Value);
                decimal mkt = Convert.ToDecimal(r.Cells["MktPrice"].Value);
                if (dataGridView1.Columns[e.ColumnIndex].Name == "MktPrice")
                {
                    myDataAccessEst mde = new myDataAccessEst();
                    mde.updateMktPrice(id, mkt, GlobalClass.DBID);
                }
                else
                {
                    cMktRates mr = new cMktRates();
                    // A DBNull cell makes ToDecimal throw, so the message is shown and the row is
                    // not saved.
                    mr.updateMktPrice(id, mkt, Convert.ToDecimal(r.Cells["BP"].Value), Convert.ToDecimal(r.Cells["Discount"].Value),
                        Convert.ToDecimal(r.Cells["ED"].Value), Convert.ToDecimal(r.Cells["VAT"].Value));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dataGridView1_CellEndEdit");
            }
        }

        internal void bPrint_Click(object sender, EventArgs e)
        {
            // Both toolbar buttons share this handler, and the sender picks the report: bPrintL
            // gives 801 and bPrint gives 8010.
            GlobalClass.ReportNo = sender == bPrintL ? 801 : 8010;
            frmShowReport f = new frmShowReport();
            // There is no try/catch; with no location selected SelectedValue is null and this line
            // throws to the caller.
            f.locid = cbLoc.SelectedValue.ToString();
            f.locName = cbLoc.Text;
            f.idFrom = cbFrom.Text;
            f.idTo = cbTo.Text;
            f.showAll = chkAll.Checked;
            f.MdiParent = ActiveForm;
            f.Show();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

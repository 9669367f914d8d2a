/*
 * Master materials of the running schedule: the list by type (or the N.S. ones only) or by a
 * name search (myDataAccess.getMaterials), and the selected material's details. New takes the
 * next free code (NewMatID) and Save adds it with a market rate at every location
 * (cEditItem.addMat) or updates it (updateMat); Delete refuses a material used in an analysis
 * (delMat). Analysis opens the material's own analysis in frmAnalysis, and Print is report 800.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmMaterials : Form
    {
        /// <summary>
        /// Set true by bNew_Click and false once a grid row is selected or a save finishes, so
        /// bSave_Click adds the material when true and updates it when false; clicking a row after
        /// New drops the new code and shows that row instead.
        /// </summary>
        bool newMat;

        public frmMaterials()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each From/To combo is bound to the result of its own listMaterialIDs call, and cbType is
        /// set to its first entry so that loadGrid has text to parse.
        /// </summary>
        private void frmMaterials_Load(object sender, EventArgs e)
        {
            try
            {
                cEditItem ei = new cEditItem();
                cbFrom.DataSource = ei.listMaterialIDs();
                cbTo.DataSource = ei.listMaterialIDs();
                cbType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmMaterials_Load");
            }
        }

        /// <summary>
        /// The type is the number that starts the combo's text, 0 for all types.
        /// </summary>
        internal void loadGrid(object sender, EventArgs e)
        {
            try
            {
                myDataAccess md = new myDataAccess();
                // Only the first character is parsed, so "5 Materials" gives 5 and "0 All" gives
                // 0; empty combo text makes Substring throw and a non-digit makes ToByte throw,
                // and either one is shown by the catch below.
                byte type = Convert.ToByte(cbType.Text.Substring(0, 1));
                dataGridView1.DataSource = md.getMaterials(type, chkNS.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadGrid");
            }
        }

        internal void bFind_Click(object sender, EventArgs e)
        {
            try
            {
                myDataAccess md = new myDataAccess();
                // The search ignores cbType and chkNS; the grid shows what the text overload of
                // getMaterials returns for the literal 2, the typed text and false.
                dataGridView1.DataSource = md.getMaterials(2, txtFind.Text, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bFind_Click");
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null while the grid is empty or being rebound, and the details are
                // then left as they were.
                if (dataGridView1.CurrentRow != null)
                {
                    newMat = false;
                    cEditItem ei = new cEditItem();
                    // The grid's MatId cell keys the lookup, and the text boxes take the values of
                    // each row read, so the last row read wins.
                    SqlCeDataReader dr = ei.getMaterial(dataGridView1.CurrentRow.Cells["MatId"].Value.ToString());
                    while (dr.Read())
                    {
                        txtMatID.Text = dr["MatId"].ToString();
                        txtName.Text = dr["MatName"].ToString();
                        txtUnit.Text = dr["Unit"].ToString();
                        txtNUnit.Text = dr["NUnit"].ToString();
                        txtPrice.Text = dr["Price"].ToString();
                        txtType.Text = dr["Type"].ToString();
                        // A DBNull in ForPurchase makes ToBoolean throw; the message is shown and
                        // the boxes filled so far keep their new values.
                        chkForPurchase.Checked = Convert.ToBoolean(dr["ForPurchase"]);
                    }
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dataGridView1_SelectionChanged");
            }
        }

        internal void bNew_Click(object sender, EventArgs e)
        {
            try
            {
                myDataAccess md = new myDataAccess();
                // The defaults are 1 unit, price 0, type 5 and not for purchase; the code comes
                // from NewMatID and is only reserved once Save adds it.
                newMat = true;
                txtMatID.Text = md.NewMatID();
                txtName.Text = "";
                txtUnit.Text = "";
                txtNUnit.Text = "1";
                txtPrice.Text = "0";
                txtType.Text = "5";
                chkForPurchase.Checked = false;
                txtName.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bNew_Click");
            }
        }

        internal void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                cEditItem ei = new cEditItem();
                // All three numbers are parsed before anything is written, so "abc" as a price or
                // "300" as a type (beyond a byte) aborts the save with a message and stores
                // nothing.
                decimal nUnit = Convert.ToDecimal(txtNUnit.Text);
                decimal price = Convert.ToDecimal(txtPrice.Text);
                byte type = Convert.ToByte(txtType.Text);
                if (newMat)
                {
                    // The literal false is the argument before the for-purchase flag; updateMat
                    // takes no for-purchase flag, so ticking chkForPurchase on an existing
                    // material is not sent.
                    ei.addMat(txtMatID.Text, txtName.Text, nUnit, txtUnit.Text, price, type, false, chkForPurchase.Checked);
                }
                else
                {
                    ei.updateMat(txtMatID.Text, txtName.Text, nUnit, txtUnit.Text, price, type);
                }
                // Cleared so that a second Save of the same code updates the record instead of
                // adding it again.
                newMat = false;
                // Reloading uses the type and N.S. filter, so a grid that showed search results
                // returns to the filtered list.
                loadGrid(null, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bSave_Click");
            }
        }

        internal void bDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show(this, "Are you sure to delete : " + txtMatID.Text, "Confirmation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    myDataAccess md = new myDataAccess();
                    md.delMat(txtMatID.Text);
                    loadGrid(null, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bDelete_Click");
            }
        }

        /// <summary>
        /// A material's analysis is a sub-analysis: frmAnalysis leaves out the water, overhead
        /// and profit lines, posts the rate to the material, and prints report 901.
        /// </summary>
        internal void bAnalysis_Click(object sender, EventArgs e)
        {
            try
            {
                // frmAnalysis reads the material from these static GlobalClass fields, so they are
                // set before the form is created; with no current grid row the SRItem read throws
                // and the message is shown.
                GlobalClass.ItemID = txtMatID.Text;
                GlobalClass.srItem = Convert.ToBoolean(dataGridView1.CurrentRow.Cells["SRItem"].Value);
                frmAnalysis frmA = new frmAnalysis();
                frmA.blnMatAnal = true;
                frmA.subAnalysis = true;
                // The price is passed as the text in the box, unsaved edits included.
                frmA.mPrie = txtPrice.Text;
                // Form.ActiveForm is the application's active top-level window, which becomes the
                // MDI parent of the analysis form.
                frmA.MdiParent = ActiveForm;
                frmA.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bAnalysis_Click");
            }
        }

        /// <summary>
        /// There is no try/catch here, so an exception while opening the report form reaches the
        /// caller; ReportNo is set before frmShowReport is created.
        /// </summary>
        internal void bPrint_Click(object sender, EventArgs e)
        {
            GlobalClass.ReportNo = 800;
            frmShowReport f = new frmShowReport();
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

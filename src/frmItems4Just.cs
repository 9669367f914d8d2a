/*
 * Items to justify: the estimate's items with their Just flag in a grid. Save writes the flags to
 * the items table and copies the analyses again as frmJust's Refresh does (keeping the material
 * rates), so only the ticked items are analysed and justified.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmItems4Just : Form
    {
        SqlCeDataAdapter da;
        SqlCeCommandBuilder cmdBldr;
        DataSet ds = new DataSet();

        public frmItems4Just()
        {
            InitializeComponent();
        }

        private void frmItems4Just_Load(object sender, EventArgs e)
        {
            try
            {
                string strSql = "Select ID, SLNo, ItemId, EBDescr, Just From " + GlobalClass.tableEstItems;
                strSql += " Where SubID = @SubID And GorI = 5 Order By ItemNo, SortId";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                da = new SqlCeDataAdapter(cmd);
                cmdBldr = new SqlCeCommandBuilder(da);
                da.Fill(ds, "Items");
                dataGridView1.DataSource = ds.Tables["Items"];
                cDataGridV dgv = new cDataGridV();
                dgv.doDGWFormat(dataGridView1);
                dataGridView1.Columns["ID"].Visible = false;
                dataGridView1.Columns["EBDescr"].Width = 400;
                foreach (DataGridViewColumn c in dataGridView1.Columns)
                {
                    c.ReadOnly = c.Name != "Just";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmItems4Just_Load");
            }
        }

        /// <summary>
        /// The rates are taken before initAnalysis deletes the materials, put back after the copy
        /// and pushed into the analyses, which are then posted from them.
        /// </summary>
        internal void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.EndEdit();
                BindingContext[ds.Tables["Items"]].EndCurrentEdit();
                da.Update(ds, "Items");

                Cursor.Current = Cursors.WaitCursor;
                cEstMat est = new cEstMat();
                DataTable dt = est.getMatRatesBeforeInit();
                cCopyAnalysis ca = new cCopyAnalysis();
                ca.initAnalysis();
                ca.doCopyAnalysis();
                est.CpMatRateAfterInit(dt);
                est.UpdateMarketRateinAnal();
                est.DistrbLeadInAnal();
                cPostAnalEst anal = new cPostAnalEst();
                anal.UpdateAnal(false);
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Analysis copied for the selected items", "Items to Justify", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnSave_Click");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

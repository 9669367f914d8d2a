/*
 * Quotation: the three texts the quotation report prints around the estimate's items (Forms
 * QTText1, QTText2 and QTText4), read with myDataAccessEst.getQuot and saved with saveQuot; printed
 * as report 7.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmEstQuot : Form
    {
        public frmEstQuot()
        {
            InitializeComponent();
        }

        private void frmEstQuot_Load(object sender, EventArgs e)
        {
            try
            {
                myDataAccessEst da = new myDataAccessEst();
                // Reads the quotation texts through the current estimate's connection. Only the
                // first row is used; with no row the three boxes stay empty.
                SqlCeDataReader dr = da.getQuot(GlobalClass.cnEstCurrent);
                if (dr.Read())
                {
                    txtQT1.Text = dr["QTText1"].ToString();
                    txtQT2.Text = dr["QTText2"].ToString();
                    txtQT4.Text = dr["QTText4"].ToString();
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmEstQuot_Load");
            }
        }

        internal void bSave_Click(object sender, EventArgs e)
        {
            myDataAccessEst da = new myDataAccessEst();
            // Writes the three boxes back together through the same connection, exactly as they
            // stand.
            da.saveQuot(GlobalClass.cnEstCurrent, txtQT1.Text, txtQT2.Text, txtQT4.Text);
        }

        internal void bPrint_Click(object sender, EventArgs e)
        {
            // The report number goes through GlobalClass.ReportNo, so it has to be set before
            // frmShowReport is created.
            GlobalClass.ReportNo = 7;
            frmShowReport f = new frmShowReport();
            // Form.ActiveForm is the application's active top-level form, so the report window
            // takes that as its parent rather than this form's MdiParent.
            f.MdiParent = ActiveForm;
            f.Show();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

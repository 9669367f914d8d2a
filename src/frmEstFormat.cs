/*
 * Format (settings) of the open estimate: name, name of work, T.S. and agreement numbers, cost
 * index, contingency and department percentages, rounding, numbering and tender options, and the
 * lock that opens the tender, agreement, bill, extra and substituted modules. It reads EstNames
 * through cdFormat.getFormat, or the defaults through getMastFormat for a new estimate, and writes
 * it back with saveFormat (or saveMasterFormat for "save as default"). After a save the estimate's
 * parameters and grand total are refreshed. Opened from frmControlPanel; with blnShowEstItems
 * (a new estimate) Save goes on to frmEstItems. txtTS and txtAgree sit directly on the form,
 * because frmControlPanel focuses them through Controls["txtTS"] and Controls["txtAgree"].
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Esta12K1;

namespace Esta12
{
    public partial class frmEstFormat : Form
    {
        /// <summary>
        /// Set by frmControlPanel for a new estimate: the defaults are loaded and Save opens
        /// frmEstItems.
        /// </summary>
        public bool blnShowEstItems;
        /// <summary>
        /// Agreed tenderer, kept as read because saveFormat writes it back.
        /// </summary>
        long tenderNo;

        public frmEstFormat()
        {
            InitializeComponent();
        }

        private void frmEstFormat_Load(object sender, EventArgs e)
        {
            try
            {
                cdFormat cdf = new cdFormat();
                SqlCeDataReader rd = cdf.getFormat(GlobalClass.EstID);
                if (rd.Read())
                {
                    txtName.Text = rd["EstName"].ToString();
                    txtDesc.Text = rd["EstDesc"].ToString();
                    txtTS.Text = rd["TSNo"].ToString();
                    txtAgree.Text = rd["AgreeNo"].ToString();
                    txtContVal.Text = num(rd["ContVal"]).ToString();
                    tenderNo = (long)num(rd["TenderNo"]);
                    chkAbc.Checked = bit(rd["Abc"]);
                    txtDC.Text = rd["strDC"].ToString();
                    chkBillDisc.Checked = bit(rd["BillDiscOnTotal"]);
                    if (!blnShowEstItems)
                    {
                        showDefaults(rd);
                    }
                }
                rd.Close();
                // A new estimate takes the defaults kept by "Save as default".
                if (blnShowEstItems)
                {
                    rd = cdf.getMastFormat();
                    if (rd.Read())
                    {
                        showDefaults(rd);
                    }
                    rd.Close();
                }
                chkLocked.Checked = cdf.lockedEstimate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmEstFormat_Load");
            }
        }

        /// <summary>
        /// Shows the columns that getFormat and getMastFormat both return.
        /// </summary>
        private void showDefaults(SqlCeDataReader rd)
        {
            cbCostIndxOn.Text = rd["CostIndxOn"].ToString();
            cbContOn.Text = rd["ContOn"].ToString();
            txtCostIndxPerc.Text = num(rd["CostIndxPerc"]).ToString();
            txtContPerc.Text = num(rd["ContPerc"]).ToString();
            txtDeptPerc.Text = num(rd["DeptPerc"]).ToString();
            chkSHead.Checked = bit(rd["SHead"]);
            chkItemRate.Checked = bit(rd["TenderType"]);
            txtRound.Text = num(rd["Round"]).ToString();
            txtWCText.Text = rd["WcText"].ToString();
            chkSubEst.Checked = bit(rd["SubEst"]);
            chkNoRounding.Checked = bit(rd["PrintOR"]);
            chkNoCarriage.Checked = num(rd["Hindi"]) > 0;
            chkRoundJust.Checked = rd["strCond"].ToString().Equals("1");
            cbItemOrder.Text = rd["ItemOrder"].Equals(DBNull.Value) ? "I" : rd["ItemOrder"].ToString();
        }

        private decimal num(object o)
        {
            return o.Equals(DBNull.Value) ? 0 : Convert.ToDecimal(o);
        }

        private bool bit(object o)
        {
            return o.Equals(DBNull.Value) ? false : Convert.ToBoolean(o);
        }

        private cFormat getScreen()
        {
            cFormat cf = new cFormat();
            cf.EstName = txtName.Text;
            cf.EstDesc = txtDesc.Text;
            cf.CostIndxOn = cbCostIndxOn.Text;
            cf.ContOn = cbContOn.Text;
            cf.CostIndxPerc = Convert.ToDecimal(txtCostIndxPerc.Text);
            cf.ContPerc = Convert.ToDecimal(txtContPerc.Text);
            cf.ContVal = Convert.ToDecimal(txtContVal.Text);
            cf.DeptPerc = Convert.ToDecimal(txtDeptPerc.Text);
            cf.TSNo = txtTS.Text;
            cf.AgreeNo = txtAgree.Text;
            cf.SHead = chkSHead.Checked;
            cf.TenderType = chkItemRate.Checked;
            cf.TenderNo = tenderNo;
            cf.Round = Convert.ToInt32(txtRound.Text);
            cf.WCText = txtWCText.Text;
            cf.subEst = chkSubEst.Checked;
            cf.NoRounding = chkNoRounding.Checked;
            cf.NoCarriageAnal = chkNoCarriage.Checked;
            cf.ItemOrder = cbItemOrder.Text;
            cf.RoundJustAmt = chkRoundJust.Checked ? "1" : "0";
            cf.Abc = chkAbc.Checked;
            cf.strDC = txtDC.Text;
            cf.BillDiscOnTotal = chkBillDisc.Checked;
            return cf;
        }

        /// <summary>
        /// Saves the format and the lock, reloads the estimate parameters into GlobalClass and
        /// recomputes the grand total with the new percentages. For a new estimate it then opens
        /// the items, behind the same licence check as frmControlPanel's Estimate button.
        /// </summary>
        internal void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                cFormat cf = getScreen();
                cdFormat cdf = new cdFormat();
                cdf.saveFormat(cf);
                cdf.lockEstimate(chkLocked.Checked ? 1 : 0);

                cTenderers td = new cTenderers();
                td.getEstParams();
                cEstSubTotals st = new cEstSubTotals();
                st.makeGrandTotal();

                if (blnShowEstItems)
                {
                    if (GlobalClass.subest || GlobalClass.AAESNO.Equals("KERALA"))
                    {
                        GlobalClass.tableEstItems = "EstItems1";
                    }
                    else
                    {
                        GlobalClass.tableEstItems = "EstItems";
                    }
                    GlobalClass.subID = 1;

                    GlobalClass.k2p = new cStart().CheckLock() == 0;
                    if (!GlobalClass.k2p || !GlobalClass.o1s || !GlobalClass.v3j)
                    {
                        Application.Exit();
                        return;
                    }
                    frmEstItems frm = new frmEstItems();
                    frm.MdiParent = MdiParent;
                    frm.Show();
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bSave_Click");
            }
        }

        internal void bDefault_Click(object sender, EventArgs e)
        {
            try
            {
                cdFormat cdf = new cdFormat();
                cdf.saveMasterFormat(getScreen());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bDefault_Click");
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

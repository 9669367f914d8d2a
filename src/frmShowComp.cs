/*
 * Builds a comparative statement of tender bids and shows it in a Crystal Reports viewer when the
 * form loads. Loading runs three steps in a fixed order. First it clears the per-bidder arrays,
 * then it reads the estimate total and each bidder's figures into them. Last it loads the report
 * file, binds its tables and passes the arrays, totals, lowest-bid sentence, office details and
 * stamps as report parameters. The arrays, estTotal, det and strLowestText are form fields shared
 * by those steps, so showRep depends on getData having filled them first. Each step catches its
 * own exceptions and shows them in a message box titled with the step's name.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;

namespace Esta12
{
    public class frmShowComp : Form
    {
        public frmShowComp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cost-index line shown under the estimate total, built in getData from the estimate's
        /// format rows.
        /// </summary>
        string det = "";
        string strLowestText = "";
        bool tenderType;
        /// <summary>
        /// Parallel arrays: slot i in each holds the same bidder, in the order the tenderer reader
        /// returns rows. Unused slots keep the blanks and zeros set by doInit.
        /// </summary>
        string[] tenderers = new string[42];
        decimal[] total = new decimal[42];
        decimal[] enhance = new decimal[42];
        decimal[] enhanceVal = new decimal[42];
        decimal[] net = new decimal[42];
        decimal[] perc = new decimal[42];
        /// <summary>
        /// Estimated cost after cost index, the base for every percentage.
        /// </summary>
        decimal estTotal;
        bool sHead = true;
        /// <summary>
        /// Report document loaded in showRep and kept as the viewer's source.
        /// </summary>
        ReportDocument r = new ReportDocument();

        /// <summary>
        /// Runs the three steps in order. Each step catches its own exceptions, so this catch sees
        /// only what they let through.
        /// </summary>
        private void frmShowCompReport_Load(object sender, EventArgs e)
        {
            try
            {
                doInit();

                getData();

                showRep();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmShowCompReport_Load");
            }
        }

        private void doInit()
        {
            try
            {
                // Resets all 42 slots, so slots with no bidder show a blank name and zero amounts.
                for (int i = 0; i <= 41; i++)
                {
                    tenderers[i] = "";
                    total[i] = 0;
                    enhance[i] = 0;
                    enhanceVal[i] = 0;
                    net[i] = 0;
                    perc[i] = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doInit");
            }
        }

        private void getData()
        {
            try
            {
                cUpdateCompre u = new cUpdateCompre();
                u.updateTendRates();

                cTenderers c = new cTenderers();
                c.getEstParams();
                sHead = GlobalClass.shead;

                tenderType = GlobalClass.itemRate;

                cdFormat f = new cdFormat();
                SqlCeDataReader r1 = f.getFormat(GlobalClass.EstID);
                while (r1.Read())
                {
                    // If several format rows come back, estTotal keeps the last one while det
                    // appends text for each.
                    estTotal = Convert.ToDecimal(r1["TotAftCI"]);
                    det += r1["GTotal"];
                    det += " + " + GlobalClass.ciText + " @";
                    det += r1["CostIndxPerc"] + "% ";
                    det += "(" + r1["CostIndxVal"] + ")";
                }
                r1.Close();
                int i = 0; int Rank;
                string strName = "";
                decimal QAmount = 0;
                SqlCeDataReader dr = c.getTendererNames();
                try
                {
                    while (dr.Read())
                    {
                        tenderers[i] = dr["Name"].ToString();
                        total[i] = decimal.Parse(dr["Total"].ToString());
                        enhance[i] = decimal.Parse(dr["Enhance"].ToString());
                        net[i] = decimal.Parse(dr["Net"].ToString());
                        // Enhancement in money: for example, Total 100000 and Net 105000 give 5000.
                        enhanceVal[i] = net[i] - total[i];

                        decimal netVal = decimal.Parse(dr["Net"].ToString());
                        decimal percVal = 0;
                        // Guards against dividing by zero; with no estimate total the percentage stays
                        // 0. For example, Net 110000 on an estimate of 100000 gives 110 - 100 = 10
                        // (above), and 95000 gives -5 (below). The value is left unrounded here.
                        if (estTotal != 0)
                            percVal = ((netVal / estTotal) * 100) - 100;
                        perc[i] = percVal;

                        Rank = int.Parse(dr["Rank"].ToString());
                        // Only the row ranked 1 supplies the lowest bidder. If no row is ranked 1, the
                        // name stays empty and the amount stays 0; if several are, the last one read
                        // wins.
                        if (Rank == 1)
                        {
                            strName = dr["Name"].ToString();
                            QAmount = decimal.Parse(dr["Net"].ToString());
                        }

                        i++;
                    }
                }
                finally
                {
                    dr.Close();
                }
                i = 0;

                // Called after the loop because it needs estTotal and the rank-1 row.
                strLowestText = LowestQuoted(strName, QAmount);

                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getData");
            }
        }

        /// <summary>
        /// Builds the sentence naming the lowest bidder. The percentage is rounded to two places
        /// and shown as its absolute value, with the sign carried by the word. For example, QAmount
        /// 95000 on estTotal 100000 gives -5, written as 5% Below. A difference of exactly 0 is
        /// worded Below, and an estTotal of 0 or less gives 0%.
        /// </summary>
        string LowestQuoted(string strName, decimal QAmount)
        {
            try
            {
                decimal QVal = 0;
                decimal Res = 0;

                if (estTotal > 0)
                {
                    QVal = (QAmount / estTotal) * 100; QVal = QVal - 100;
                }
                else
                {
                    QVal = 0;
                }
                QVal = Math.Round(QVal, 2);
                if (QVal < 0)
                {
                    Res = -QVal;
                }
                else
                {
                    Res = QVal;
                }
                // Writes the field directly as well as returning it, so on an exception the partly
                // built text is returned.
                strLowestText = "";
                strLowestText = strLowestText + strName + " has quoted the lowest amount of Rs. ";
                strLowestText += Math.Round(QAmount, 2) + ", which is " + Res + "% ";
                if (QVal > 0) strLowestText += "Above"; else strLowestText += "Below";

                strLowestText += " the estimated cost of Rs. " + estTotal;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LowestQuoted");
            }
            return strLowestText;
        }

        void showRep()
        {
            try
            {
                // Relative path, so it is resolved against the process's current working
                // directory.
                string rName = @"Reports\Comparative.rpt";

                r.Load(rName);

                cTenderers c = new cTenderers();
                // Table positions must match the order of the tables in the report file.
                r.Database.Tables[0].SetDataSource(c.getComparative());
                r.Database.Tables[1].SetDataSource(c.getEstName());

                cReport cr = new cReport();
                myDataAccessEst ad1 = new myDataAccessEst();
                SqlCeDataReader dr = ad1.getBranch(GlobalClass.cnEstCurrent);
                try
                {
                    // Only the first branch row is used for the office details.
                    dr.Read();

                    // UserType is converted to a boolean that decides whether the report shows its
                    // header.
                    r.SetParameterValue("pShowHeader", Convert.ToBoolean(dr["UserType"]));
                    r.SetParameterValue("pState", dr["State"].ToString());
                    r.SetParameterValue("pBranch", dr["Branch"].ToString());
                    r.SetParameterValue("pDivLabel", dr["Label1"].ToString());
                    r.SetParameterValue("pSDivLabel", dr["Label2"].ToString());
                    r.SetParameterValue("pDiv", dr["Division"].ToString());
                    r.SetParameterValue("pSDiv", dr["SubDivision"].ToString());
                    r.SetParameterValue("pDoc", dr["Doc"].ToString());
                }
                finally
                {
                    dr.Close();
                }
                r.SetParameterValue("pEstTotal", estTotal);
                // Array parameters are passed whole, all 42 slots including the blank ones.
                r.SetParameterValue("pTenderer", tenderers);
                r.SetParameterValue("pTotal", total);
                r.SetParameterValue("pEnhance", enhance);
                r.SetParameterValue("pEnhanceVal", enhanceVal);
                r.SetParameterValue("pNet", net);
                r.SetParameterValue("pPerc", perc);
                r.SetParameterValue("pLowest", strLowestText);
                r.SetParameterValue("pHideSubHead", sHead);
                r.SetParameterValue("pCI", det);
                // Stamps for report id 101 must be loaded into the fields before they are set as
                // parameters.
                loadStamps("101");
                setStamps1to3();
                r.SetParameterValue("pStamp1", stamp1);
                r.SetParameterValue("pStamp2", stamp2);
                r.SetParameterValue("pStamp3", stamp3);

                CrystalReportViewer1.ReportSource = r;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "showRep");
            }
        }

        string stamp1 = "";
        string stamp2 = "";
        string stamp3 = "";

        /// <summary>
        /// Copies the stamp text for cells 1 to 3 into the fields. A later row with the same CellNo
        /// overwrites an earlier one, other cell numbers are ignored, and cells with no row keep an
        /// empty string. It has no catch of its own, so errors reach the handler in showRep.
        /// </summary>
        void loadStamps(string repID)
        {
            cRepsSigns c = new cRepsSigns();
            DataTable dt = c.getRepsStamps(GlobalClass.cnEstCurrent, repID);
            foreach (DataRow row in dt.Rows)
            {
                if (row["CellNo"].ToString().Equals("1"))
                {
                    stamp1 = row["Stamp"].ToString();
                }
                if (row["CellNo"].ToString().Equals("2"))
                {
                    stamp2 = row["Stamp"].ToString();
                }
                if (row["CellNo"].ToString().Equals("3"))
                {
                    stamp3 = row["Stamp"].ToString();
                }
            }
            dt.Dispose();
        }
        
        /// <summary>
        /// Passes the three stamp fields to the report, so it must be called after loadStamps.
        /// </summary>
        void setStamps1to3()
        {
            try
            {
                r.SetParameterValue("pStamp1", stamp1);
                r.SetParameterValue("pStamp2", stamp2);
                r.SetParameterValue("pStamp3", stamp3);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "setStamps1to3"); }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer CrystalReportViewer1;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Disposes the designer components and the report document, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                r.Close();
                r.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the viewer fills the form and the Close button sits over it at the top,
        /// calling bClose_Click. The form's Load event is wired to frmShowCompReport_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.CrystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CrystalReportViewer1
            // 
            this.CrystalReportViewer1.ActiveViewIndex = -1;
            this.CrystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CrystalReportViewer1.DisplayGroupTree = false;
            this.CrystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CrystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.CrystalReportViewer1.Name = "CrystalReportViewer1";
            this.CrystalReportViewer1.SelectionFormula = "";
            this.CrystalReportViewer1.ShowGroupTreeButton = false;
            this.CrystalReportViewer1.ShowRefreshButton = false;
            this.CrystalReportViewer1.Size = new System.Drawing.Size(982, 653);
            this.CrystalReportViewer1.TabIndex = 0;
            this.CrystalReportViewer1.ViewTimeSelectionFormula = "";
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::Esta12.Properties.Resources.cl2;
            this.button1.Location = new System.Drawing.Point(604, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(63, 30);
            this.button1.TabIndex = 5;
            this.button1.Text = "Close";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.bClose_Click);
            // 
            // frmShowComp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(982, 653);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.CrystalReportViewer1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "frmShowComp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Comparative Statement";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmShowCompReport_Load);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Reads an .xls file (first sheet, column names in the first row) with NPOI and writes it in.
 * With nsItems false (frmJust "Rates from Exl") it takes the estimate's material rates, in the
 * columns DBID, MatID and JustPrice that "Rates to Excel" writes, through cEstMat.UpdateMarketRate,
 * and offers the analysis update. With nsItems true it adds master NS items from the columns
 * ItemID, EFDescr, NUnit, EUnit, Price and GorI (as cReport.GetMasterNSItems2XL lists them):
 * GorI 5 rows through cEditItem.addItemFromExl, headings through addMainItemFromExl.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Esta12
{
    public partial class frmFromExcel : Form
    {
        public bool nsItems;

        public frmFromExcel()
        {
            InitializeComponent();
        }

        private void frmFromExcel_Load(object sender, EventArgs e)
        {
            if (nsItems)
            {
                Text = "NS Items from Excel";
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 97-2003 (*.xls)|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// The first sheet as a table: one column per name in the first row, numbers as double,
        /// text as string and empty cells as DBNull.
        /// </summary>
        private DataTable readXls(string fileName)
        {
            DataTable dt = new DataTable();
            HSSFWorkbook wb;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                wb = new HSSFWorkbook(fs);
            }
            ISheet sh = wb.GetSheetAt(0);
            IRow head = sh.GetRow(0);
            for (int c = 0; c < head.LastCellNum; c++)
            {
                dt.Columns.Add(head.GetCell(c).ToString().Trim());
            }
            for (int r = 1; r <= sh.LastRowNum; r++)
            {
                IRow row = sh.GetRow(r);
                if (row == null)
                {
                    continue;
                }
                DataRow dr = dt.NewRow();
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    ICell cell = row.GetCell(c);
                    if (cell == null || cell.CellType == CellType.Blank)
                    {
                        dr[c] = DBNull.Value;
                    }
                    else if (cell.CellType == CellType.Numeric)
                    {
                        dr[c] = cell.NumericCellValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        dr[c] = cell.ToString().Trim();
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        internal void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable dt = readXls(txtFile.Text);
                dataGridView1.DataSource = dt;
                int n = nsItems ? importNSItems(dt) : importRates(dt);
                Cursor.Current = Cursors.Default;
                MessageBox.Show(n.ToString() + " rows imported", "Import from Excel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (!nsItems && n > 0)
                {
                    ask4UpdateAnal();
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "btnImport_Click");
            }
        }

        /// <summary>
        /// Each rate is taken as the net market rate, so BP gets it with no discount, ED or VAT;
        /// the material's labour %, head load, wastage, lead and supply stay as they were. Rows of
        /// materials not in the estimate, or with no rate, are passed over.
        /// </summary>
        private int importRates(DataTable dt)
        {
            int n = 0;
            cEstMat mat = new cEstMat();
            DataTable cur = mat.getMatRatesBeforeInit();
            foreach (DataRow r in dt.Rows)
            {
                if (r["JustPrice"].Equals(DBNull.Value))
                {
                    continue;
                }
                DataRow[] m = cur.Select("MatID = '" + r["MatID"].ToString().Replace("'", "''") + "'");
                if (m.Length == 0)
                {
                    continue;
                }
                decimal rate = decimal.Parse(r["JustPrice"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                mat.UpdateMarketRate(r["DBID"].ToString(), r["MatID"].ToString(), rate, num(m[0]["Exl"]), num(m[0]["HL"]),
                    num(m[0]["Wastage"]), num(m[0]["Lead"]), Convert.ToBoolean(m[0]["DeptSupply"]), rate, 0, 0, 0);
                n++;
            }
            return n;
        }

        private decimal num(object v)
        {
            return v.Equals(DBNull.Value) ? 0 : Convert.ToDecimal(v);
        }

        /// <summary>
        /// Items already in the schedule are passed over. GroupId is the first part of the item
        /// number. The hierarchy of the new items is made afterwards, as the item editor does.
        /// </summary>
        private int importNSItems(DataTable dt)
        {
            int n = 0;
            cEditItem ei = new cEditItem();
            myDataAccess mda = new myDataAccess();
            foreach (DataRow r in dt.Rows)
            {
                string id = r["ItemID"].ToString();
                if (id.Equals("") || mda.ItemExists(id, "Items" + GlobalClass.DBID, true))
                {
                    continue;
                }
                string group = id.Split('.')[0];
                if (r["GorI"].ToString().Equals("5"))
                {
                    ei.addItemFromExl(id, r["EFDescr"].ToString(), group, decimal.Parse("0" + r["NUnit"].ToString(), System.Globalization.CultureInfo.InvariantCulture),
                        r["EUnit"].ToString(), decimal.Parse("0" + r["Price"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    ei.addMainItemFromExl(id, r["EFDescr"].ToString(), group, r["GorI"].ToString());
                }
                n++;
            }
            ei.doMissingHier();
            return n;
        }

        private void ask4UpdateAnal()
        {
            DialogResult r = MessageBox.Show(this, "Do you want to update analysis", "Update Analysis",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (r == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                cEstMat mat = new cEstMat();
                mat.UpdateMarketRateinAnal();
                mat.DistrbLeadInAnal();
                cPostAnalEst anal = new cPostAnalEst();
                anal.UpdateAnal(false);
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Analysis updated successfully", "Update Analysis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

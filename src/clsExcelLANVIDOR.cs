/*
 * The bill of quantities of a percentage-rate tender in Excel. frmControlPanel copies the shipped
 * template _percBOQ.xls to percBOQ.xls beside the program; this fills that copy (through NPOI) with
 * the schedule of work cReport.GetDetNit gives: the name of work beside the template's "Name of
 * work:" (row 2), the items from row 5 under the template's headings (row 4), then the total of
 * the items alone (not of the sub-total and total rows), a blank cell for the percentage the
 * tenderer quotes above (+) or below (-) the estimate, and the amount that percentage gives. A
 * message names the file; any failure shows its message instead.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Esta12
{
    class clsExcelLANVIDOR
    {
        public void xlBOQPercRate()
        {
            try
            {
                // BaseDirectory is the folder of the exe, where the caller put the copy.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "percBOQ.xls");
                HSSFWorkbook wb;
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    wb = new HSSFWorkbook(fs);
                }
                ISheet sh = wb.GetSheetAt(0);

                cReport rep = new cReport();
                DataTable dt = rep.GetDetNit().Tables[0];
                string[] cols = { "SLNo", "ItemId", "Descr", "Qty", "EUnit", "OriginalPrice", "NUnit", "OriginalAmount" };
                if (dt.Rows.Count > 0)
                {
                    sh.GetRow(1).CreateCell(1).SetCellValue(dt.Rows[0]["EstDesc"].ToString());
                }
                int n = 4;
                foreach (DataRow dr in dt.Rows)
                {
                    IRow row = sh.CreateRow(n++);
                    for (int i = 0; i < cols.Length; i++)
                    {
                        clsToExcel.putValue(row, i, dr[cols[i]]);
                    }
                }
                // n is now the number of the last item's row as Excel counts (from 1).
                IRow tot = sh.CreateRow(n + 1);
                tot.CreateCell(2).SetCellValue("Total");
                clsToExcel.putValue(tot, 7, dt.Compute("Sum(OriginalAmount)", "GorI = 5"));
                sh.CreateRow(n + 2).CreateCell(2).SetCellValue("Percentage quoted above (+) or below (-) the estimate");
                IRow quoted = sh.CreateRow(n + 3);
                quoted.CreateCell(2).SetCellValue("Amount quoted");
                quoted.CreateCell(7).SetCellFormula("H" + (n + 2) + "*(1+H" + (n + 3) + "/100)");

                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    wb.Write(fs);
                }
                MessageBox.Show("Saved as " + path, "Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "xlBOQPercRate");
            }
        }
    }
}

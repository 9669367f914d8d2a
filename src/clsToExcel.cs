/*
 * Writes the estimate, its justification statement and its material rates as Excel files (.xls,
 * through NPOI) beside the program, each made anew: Estimate.xls from cReport.GetDetEst,
 * JustStatement.xls from cReport.GetEstJust(true) after cJustItems.doJustItems has marked the items
 * to justify, and MatRates.xls from cEstMat.getEstMaterialsXls. A message names the file written;
 * any failure (the file cannot be written, the data cannot be read) shows its message instead.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Esta12
{
    class clsToExcel
    {
        /// <summary>
        /// false: the detailed estimate; true: the justification statement, estimated and justified
        /// rates and amounts side by side. The name of work heads the sheet.
        /// </summary>
        public void xlEst(bool justificationStatement)
        {
            try
            {
                cReport rep = new cReport();
                if (justificationStatement)
                {
                    cJustItems ji = new cJustItems();
                    ji.doJustItems();
                    writeXls("JustStatement.xls", "Justification", rep.GetEstJust(true).Tables[0], true,
                        new string[] { "SLNo", "ItemId", "Descr", "Qty", "EUnit", "OriginalPrice", "OriginalAmount", "JustPrice", "JustAmount" },
                        new string[] { "Sl. No.", "Item No.", "Description", "Quantity", "Unit", "Estimated Rate", "Estimated Amount", "Justified Rate", "Justified Amount" });
                }
                else
                {
                    writeXls("Estimate.xls", "Estimate", rep.GetDetEst().Tables[0], true,
                        new string[] { "SLNo", "ItemId", "Descr", "Qty", "EUnit", "OriginalPrice", "NUnit", "OriginalAmount" },
                        new string[] { "Sl. No.", "Item No.", "Description", "Quantity", "Unit", "Rate", "Per", "Amount" });
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "xlEst");
            }
        }

        /// <summary>
        /// Type 1 (the master's N.S. items screen): the schedule's N.S. items as
        /// cReport.GetMasterNSItems2XL gives them. Type 2 (frmJust's "Rates to Excel"): the current
        /// estimate's material rates as getEstMaterialsXls gives them. One row per item or
        /// material under a row of the column names.
        /// </summary>
        public void xlNSItems(int type, int from)
        {
            try
            {
                if (type == 1)
                {
                    cReport rep = new cReport();
                    string[] items = { "ItemID", "EFDescr", "NUnit", "EUnit", "Price", "GorI" };
                    writeXls("NSItems.xls", "Items", rep.GetMasterNSItems2XL(GlobalClass.DBID).Tables[0], false, items, items);
                    return;
                }
                cEstMat mat = new cEstMat();
                string[] cols = { "DBID", "MatID", "MatName", "OriginalPrice", "JustPrice", "NUnit", "Unit" };
                writeXls("MatRates.xls", "Rates", mat.getEstMaterialsXls(), false, cols, cols);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "xlNSItems");
            }
        }

        /// <summary>
        /// One sheet: with withTitle the name of work in the first row and the headings in the
        /// third, else the headings in the first; the rows of dt follow, one cell per column.
        /// </summary>
        private void writeXls(string fileName, string sheetName, DataTable dt, bool withTitle, string[] cols, string[] heads)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sh = wb.CreateSheet(sheetName);
            int n = 0;
            if (withTitle)
            {
                if (dt.Rows.Count > 0)
                {
                    sh.CreateRow(0).CreateCell(0).SetCellValue(dt.Rows[0]["EstName"] + " - " + dt.Rows[0]["EstDesc"]);
                }
                n = 2;
            }
            IRow row = sh.CreateRow(n++);
            for (int i = 0; i < heads.Length; i++)
            {
                row.CreateCell(i).SetCellValue(heads[i]);
            }
            foreach (DataRow dr in dt.Rows)
            {
                row = sh.CreateRow(n++);
                for (int i = 0; i < cols.Length; i++)
                {
                    putValue(row, i, dr[cols[i]]);
                }
            }
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                wb.Write(fs);
            }
            MessageBox.Show("Saved as " + path, "Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Text stays text, numbers become numeric cells, and a null leaves the cell out.</summary>
        internal static void putValue(IRow row, int col, object v)
        {
            if (v == null || v == DBNull.Value)
            {
                return;
            }
            if (v is string)
            {
                row.CreateCell(col).SetCellValue((string)v);
            }
            else
            {
                row.CreateCell(col).SetCellValue(Convert.ToDouble(v));
            }
        }
    }
}

/*
 * Master items from an Access file of the old version: the file's N.S. items are listed, and
 * either all of them come in with their analyses and materials (cImpFromMaster.doImport with
 * GlobalClass.selectedFile), or the selected one alone through clsImpAccess's steps (item row,
 * analysis lines, then its sub-analysis codes, offsets and NAUnit).
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmImpAccess : Form
    {
        public frmImpAccess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns an already opened Jet connection to the .mdb whose path is in txtFile, and the
        /// caller closes it; an empty or bad path throws here, and each caller's catch block
        /// reports that.
        /// </summary>
        private OleDbConnection openAccess()
        {
            OleDbConnection cn = new OleDbConnection();
            cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Persist Security Info=False;Data Source=" + txtFile.Text +
                ";Jet OLEDB:Database Password=<password>";
            cn.Open();
            return cn;
        }

        private void bBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Access files (*.mdb)|*.mdb|All files (*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
                // Lists the chosen file's items straight away; the null sender is fine because
                // bList_Click never reads it.
                bList_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Fills the grid with the Items rows that have SRItem = 0, in SortId order;
        /// bImportItem_Click later reads the ItemId column of the grid's current row, so the column
        /// names here must match. On any error the message is shown and the grid keeps its old
        /// source.
        /// </summary>
        internal void bList_Click(object sender, EventArgs e)
        {
            try
            {
                // Columns added by name alone are typed as string, so every value read below is
                // stored as text.
                DataTable dt = new DataTable();
                dt.Columns.Add("ItemId");
                dt.Columns.Add("GorI");
                dt.Columns.Add("EFDescr");
                OleDbConnection cn = openAccess();
                OleDbCommand cmd = new OleDbCommand("Select ItemId, GorI, EFDescr From Items Where SRItem = 0 Order By SortId", cn);
                OleDbDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    dt.Rows.Add(rdr["ItemId"], rdr["GorI"], rdr["EFDescr"]);
                }
                rdr.Close();
                cn.Close();
                dataGridView1.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bList_Click");
            }
        }

        internal void bImportAll_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The path must be set before doImport, which takes the source file from
            // GlobalClass.selectedFile rather than from this form.
            GlobalClass.selectedFile = txtFile.Text;
            cImpFromMaster im = new cImpFromMaster();
            im.doImport();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The item keeps its number (its group is the number's first part); its analysis lines
        /// are saved before clsImpAccess rewrites them.
        /// </summary>
        internal void bImportItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Throws when the grid has no current row, for example before any listing; the
                // catch below reports it and nothing is imported.
                string itemId = dataGridView1.CurrentRow.Cells["ItemId"].Value.ToString();
                clsImpAccess ia = new clsImpAccess();
                OleDbConnection cn = openAccess();
                OleDbCommand cmd = new OleDbCommand("Select * From Items Where ItemId = ?", cn);
                cmd.Parameters.AddWithValue("ItemId", itemId);
                OleDbDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // The group is the part of the number before the first dot, so "12.3" gives
                    // 12; a first part that is not a whole number throws before addItemRow runs.
                    ia.addItemRow(itemId, Convert.ToInt32(itemId.Split('.')[0]), rdr);
                }
                rdr.Close();

                // Reads the item's current lines from the schedule's Analysis table, whose name
                // ends in GlobalClass.DBID; the command builder lets da.Update write back the
                // inserts, edits and deletes that importAnalAccess makes in ds.
                SqlCeDataAdapter da = new SqlCeDataAdapter("Select * From Analysis" + GlobalClass.DBID + " Where ItemId = @ItemId", GlobalClass.cnsMaster);
                da.SelectCommand.Parameters.AddWithValue("ItemId", itemId);
                SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                DataSet ds = new DataSet();
                da.Fill(ds, "Analysis");
                // Still needs the open Access connection to read the old file's analysis lines, so
                // cn is closed only after the update.
                ia.importAnalAccess(cn, itemId, ds);
                da.Update(ds, "Analysis");
                cn.Close();

                // These steps run only after da.Update, so they work on the saved analysis lines;
                // the hierarchy is rebuilt last, once codes, offsets and units are in place.
                ia.updateItemIdSubAnal(GlobalClass.DBID, itemId);
                ia.updateOffsetNo(GlobalClass.DBID, itemId);
                ia.updateAnalNAUnit(GlobalClass.DBID, itemId);
                cEditItem ei = new cEditItem();
                ei.doMakeHier(itemId);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bImportItem_Click");
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

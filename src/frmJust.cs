/*
 * Edits the current estimate's market rates in a grid and keeps the estimate's rate analyses in
 * step with them. Rows come from cEstMat.getEstMaterials for a type code and bind to columns that
 * makeGridView adds in a fixed order; every other method reaches cells by column index, so that
 * order is a contract. Each finished cell edit recomputes the discount, duty and VAT chain for the
 * row and saves it at once through doSave, then sets the update flag so closing the form offers an
 * analysis update. Bulk actions (copy from a location, change by a percentage, re-copy from
 * master) write to the database, reload the grid and offer the same update. Three overlay panels
 * sit where pnlMain sits, and enableMain makes sure only one view shows at a time.
 */
using Esta12;

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmJust : Form
    {
        /// <summary>
        /// Set true by every finished cell edit. Cleared after an accepted analysis update, a
        /// percentage update or any reload through doLoad. If it is still true when the form
        /// closes, the user is asked whether to update analysis.
        /// </summary>
        private bool update;

        public frmJust()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid stays disabled until the first Paint, where makeBold styles the rows and
        /// enables it again. Columns must exist before loadGridView binds data, because
        /// AutoGenerateColumns is off and visibility is then set by index. getEstParams runs before
        /// GlobalClass.NameOfWork is read into the label.
        /// </summary>
        private void frmJustify_Load(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.Enabled = false;
                makeGridView();
                cDataGridV dgv = new cDataGridV();
                dgv.doDGWFormat(dataGridView1);

                getLoc();
                loadGridView(0);
                cTenderers s = new cTenderers();
                s.getEstParams();
                lblNameOfWork.Text = GlobalClass.NameOfWork;

                // For any analysis table other than "EstAnalysis", the item-selection and
                // rate-list buttons and the whole reports menu are hidden. btnJust stays, and
                // brJust picks its report number from the same table name.
                if (!GlobalClass.tableAnalysis.Equals("EstAnalysis"))
                {
                    bItems.Visible = false;
                    bReports.Visible = false;
                    btnItems.Visible = false;
                    btnSrMr.Visible = false;
                    btnMr.Visible = false;
                    btnEstMktRate.Visible = false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmJustify_Load");
            }


        }

        private void makeGridView()
        {
            try
            {
                // Columns are added in this exact order, and the rest of the form uses these
                // indexes: 0 MatID, 1 MatName, 2 NUnit, 3 Unit, 4 DBID, 5 Type, 6 BP, 7 Discount,
                // 8 aDiscount, 9 ED, 10 aED, 11 VAT, 12 JustPrice, 13 OriginalPrice, 14 Exl, 15
                // HL, 16 Wastage, 17 Lead, 18 LeadUnit, 19 DeptSupply. Inserting or moving a
                // column shifts every index in loadGridView, makeBold, reCalcAfters, doSave,
                // cbDetCols_Click and the edit handlers.
                this.dataGridView1.AutoGenerateColumns = false;

                DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
                col1.DataPropertyName = "MatID";
                col1.HeaderText = "Code";
                col1.ValueType = typeof(string);
                col1.Frozen = true;
                col1.Width = 40;
                col1.ReadOnly = true;
                col1.DefaultCellStyle.BackColor = Color.LightGray;
                dataGridView1.Columns.Add(col1);

                DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
                col2.DataPropertyName = "MatName";
                col2.HeaderText = "Description";
                col2.ValueType = typeof(string);
                col2.Frozen = true;
                col2.Width = 210;
                col2.ReadOnly = true;
                col2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                col2.DefaultCellStyle.BackColor = Color.LightGray;
                dataGridView1.Columns.Add(col2);

                DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
                col3.DataPropertyName = "NUnit";
                col3.HeaderText = "";
                col3.ValueType = typeof(decimal);
                col3.Width = 30;
                col3.ReadOnly = true;
                col3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                col3.DefaultCellStyle.BackColor = Color.LightGray;
                dataGridView1.Columns.Add(col3);

                DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
                col4.DataPropertyName = "Unit";
                col4.HeaderText = "Unit";
                col4.ValueType = typeof(string);
                col4.Width = 40;
                col4.ReadOnly = true;
                col4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
                col4.DefaultCellStyle.BackColor = Color.LightGray;
                dataGridView1.Columns.Add(col4);

                // DBID and Type are hidden but still bound. doSave reads index 4 and makeBold
                // reads the Type value at index 5.
                DataGridViewTextBoxColumn col16 = new DataGridViewTextBoxColumn();
                col16.DataPropertyName = "DBID";
                col16.HeaderText = "DBID";
                col16.ValueType = typeof(string);
                col16.Visible = false;
                col16.Width = 60;
                col16.ReadOnly = true;
                dataGridView1.Columns.Add(col16);


                DataGridViewTextBoxColumn col17 = new DataGridViewTextBoxColumn();
                col17.DataPropertyName = "Type";
                col17.HeaderText = "Type";
                col17.ValueType = typeof(int);
                col17.Visible = false;
                col17.Width = 60;
                col17.ReadOnly = true;
                dataGridView1.Columns.Add(col17);

                DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
                col5.DataPropertyName = "BP";
                col5.HeaderText = "Mkt. Base Rate";
                col5.ValueType = typeof(decimal);
                col5.Width = 80;
                col5.DefaultCellStyle.Format = "N2";
                col5.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dataGridView1.Columns.Add(col5);

                DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
                col6.DataPropertyName = "Discount";
                col6.HeaderText = "Disc %";
                col6.ValueType = typeof(decimal);
                col6.Width = 45;
                col6.DefaultCellStyle.Format = "N2";
                col6.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dataGridView1.Columns.Add(col6);

                DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
                // After Discount, After ED and Net Mkt. Rate are read-only. CellEndEdit and
                // reCalcAfters overwrite them from BP, Disc %, ED % and VAT %, so anything typed
                // there would be replaced.
                col7.DataPropertyName = "aDiscount";
                col7.HeaderText = "After Discount";
                col7.ValueType = typeof(decimal);
                col7.Width = 70;
                col7.DefaultCellStyle.Format = "N2";
                col7.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                col7.ReadOnly = true;
                col7.DefaultCellStyle.BackColor = Color.Gainsboro;
                dataGridView1.Columns.Add(col7);

                DataGridViewTextBoxColumn col8 = new DataGridViewTextBoxColumn();
                col8.DataPropertyName = "ED";
                col8.HeaderText = "ED %";
                col8.ValueType = typeof(decimal);
                col8.Width = 45;
                col8.DefaultCellStyle.Format = "N2";
                col8.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dataGridView1.Columns.Add(col8);

                DataGridViewTextBoxColumn col9 = new DataGridViewTextBoxColumn();
                col9.DataPropertyName = "aED";
                col9.HeaderText = "After ED";
                col9.ValueType = typeof(decimal);
                col9.Width = 70;
                col9.DefaultCellStyle.Format = "N2";
                col9.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                col9.ReadOnly = true;
                col9.DefaultCellStyle.BackColor = Color.Gainsboro;
                dataGridView1.Columns.Add(col9);

                DataGridViewTextBoxColumn col11 = new DataGridViewTextBoxColumn();
                col11.DataPropertyName = "VAT";
                col11.HeaderText = "VAT %";
                col11.ValueType = typeof(decimal);
                col11.Width = 45;
                col11.DefaultCellStyle.Format = "N2";
                col11.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dataGridView1.Columns.Add(col11);

                DataGridViewTextBoxColumn col12 = new DataGridViewTextBoxColumn();
                col12.DataPropertyName = "JustPrice";
                col12.HeaderText = "Net Mkt. Rate";
                col12.ValueType = typeof(decimal);
                col12.Width = 70;
                col12.DefaultCellStyle.Format = "N2";
                col12.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                col12.ReadOnly = true;
                col12.DefaultCellStyle.BackColor = Color.Gainsboro;

                dataGridView1.Columns.Add(col12);

                DataGridViewTextBoxColumn col13 = new DataGridViewTextBoxColumn();
                col13.DataPropertyName = "OriginalPrice";
                col13.HeaderText = "SR Rate";
                col13.ValueType = typeof(decimal);
                col13.Width = 70;
                col13.DefaultCellStyle.Format = "N2";
                col13.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                col13.ReadOnly = true;
                col13.DefaultCellStyle.BackColor = Color.LightGray;
                dataGridView1.Columns.Add(col13);

                DataGridViewTextBoxColumn col14 = new DataGridViewTextBoxColumn();
                col14.DataPropertyName = "Exl";
                col14.HeaderText = "Ext. Labour %";
                col14.ValueType = typeof(decimal);
                col14.Width = 70;
                col14.DefaultCellStyle.Format = "N2";
                col14.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dataGridView1.Columns.Add(col14);

                DataGridViewTextBoxColumn col15 = new DataGridViewTextBoxColumn();
                col15.DataPropertyName = "HL";
                col15.HeaderText = "Head Load %";
                col15.ValueType = typeof(decimal);
                col15.Width = 45;
                col15.DefaultCellStyle.Format = "N2";
                col15.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dataGridView1.Columns.Add(col15);

                DataGridViewTextBoxColumn col18 = new DataGridViewTextBoxColumn();
                col18.DataPropertyName = "Wastage";
                col18.HeaderText = "Wastage %";
                col18.ValueType = typeof(decimal);
                col18.Width = 50;
                col18.DefaultCellStyle.Format = "N2";
                col18.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dataGridView1.Columns.Add(col18);

                DataGridViewTextBoxColumn col19 = new DataGridViewTextBoxColumn();
                col19.DataPropertyName = "Lead";
                col19.HeaderText = "Lead";
                col19.ValueType = typeof(decimal);
                col19.Width = 60;
                col19.DefaultCellStyle.Format = "N2";
                col19.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                dataGridView1.Columns.Add(col19);

                DataGridViewTextBoxColumn col20 = new DataGridViewTextBoxColumn();
                col20.DataPropertyName = "LeadUnit";
                col20.HeaderText = "Lead Unit";
                col20.ValueType = typeof(string);
                col20.Width = 60;
                col20.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
                col20.ReadOnly = true;
                col20.DefaultCellStyle.BackColor = Color.LightGray;
                dataGridView1.Columns.Add(col20);

                // Bound to DeptSupply. doSave casts this cell's value straight to bool, so the
                // column must always hold a boolean.
                DataGridViewCheckBoxColumn col21 = new DataGridViewCheckBoxColumn();
                col21.HeaderText = "Dept. Supply";
                col21.Width =40;
                col21.DataPropertyName = "DeptSupply";
                dataGridView1.Columns.Add(col21);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "makeGridView");
            }
        }

        /// <summary>
        /// typeNo selects which rows getEstMaterials returns and which columns show. The radio
        /// buttons pass 0 for all, 5 materials, 2 labour, 4 carriage and 1 machinery. Every call
        /// first resets to the same base view: code, description, units, base rate and SR rate
        /// visible, everything else hidden. Each type then reveals its own columns.
        /// </summary>
        private void loadGridView(byte typeNo)
        {
            try
            {
                // Unbinding first makes the grid drop the old rows before the new table is bound.
                dataGridView1.DataSource = null;
                cEstMat mat = new cEstMat();
                dataGridView1.DataSource = mat.getEstMaterials(typeNo);

                dataGridView1.Columns[12].Visible = false; 
                for (int i = 7; i < 12; i++)
                    dataGridView1.Columns[i].Visible = false;

                for (int i = 14; i < 20; i++)
                    dataGridView1.Columns[i].Visible = false;

                // Lead and lead unit are switched on for every type when carriage analysis is
                // enabled. The materials, labour and machinery branches switch them off again, so
                // only the all (0) and carriage (4) views keep them.
                if (!GlobalClass.NoCarriageAnal)
                {
                    dataGridView1.Columns[17].Visible = true;
                    dataGridView1.Columns[18].Visible = true;
                }

                // For materials, the discount-to-net-rate chain (columns 7 to 12) shows unless the
                // hide check box is ticked. Head load, wastage and department supply always show
                // for this type.
                if (typeNo == 5)
                {
                    //materials
                    if (!cbDetCols.Checked)
                    {
                        for (int i = 7; i < 13; i++)
                        {
                            dataGridView1.Columns[i].Visible = true;
                        }
                    }
                    for (int i = 15; i < 17; i++)
                            dataGridView1.Columns[i].Visible = true;
                    dataGridView1.Columns[17].Visible = false;
                    dataGridView1.Columns[18].Visible = false;
                    dataGridView1.Columns[19].Visible = true;

                }

                // Labour adds only the extra-labour percentage column.
                if (typeNo == 2)
                {
                    //labour
                    dataGridView1.Columns[14].Visible = true;
                    dataGridView1.Columns[17].Visible = false;
                    dataGridView1.Columns[18].Visible = false;
                }

                if (typeNo == 1)
                {
                    //machinery
                    dataGridView1.Columns[17].Visible = false;
                    dataGridView1.Columns[18].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadGridView");
            }
        }

        /// <summary>
        /// Rows whose code is shorter than four characters are treated as headings: they are
        /// locked, their code and lead unit are blanked, and they are drawn bold. Blanking the code
        /// keeps the row a heading on later passes, and doSave skips it because it returns on an
        /// empty code. Row styles are lost whenever the grid is rebound, so this runs after every
        /// load and on every form Paint.
        /// </summary>
        private void makeBold()
        {
            try
            {
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    string matid = r.Cells[0].Value as string;
                    if (matid.Length < 4)
                    {
                        r.ReadOnly = true;
                        r.Cells[0].Value = "";
                        r.Cells[18].Value = "";
                        var fontBold = new DataGridViewCellStyle();
                        fontBold.Font
                            = new Font(dataGridView1.Font, System.Drawing.FontStyle.Bold);
                        r.DefaultCellStyle = fontBold;
                    }
                    else
                    {
                        // The Type cell text is converted to a number. When carriage analysis is
                        // on, rows of Type 4 (the value the Carriage option loads) get a grey,
                        // locked base-rate cell, so their rate cannot be typed here.
                        int t = Convert.ToInt16(r.Cells[5].Value.ToString());
                        if (t.Equals(4) && !GlobalClass.NoCarriageAnal)
                        {
                            r.Cells[6].Style.BackColor = Color.LightGray;
                            r.Cells[6].ReadOnly = true;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "makeBold");
            }
        }

        /// <summary>
        /// Refills After Discount and After ED from the stored base rate, discount and ED for each
        /// non-heading row. It leaves VAT and the net rate in column 12 as loaded. doLoad calls it
        /// only for materials, the one view where these columns show.
        /// </summary>
        private void reCalcAfters()
        {
            try
            {
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    string matid = r.Cells[0].Value as string;
                    if (matid.Length < 4)
                    {
                        continue;
                    }
                    decimal basepr = new decimal(0);
                    decimal disc = new decimal(0);
                    decimal ed = new decimal(0);
                    decimal aDisc = 0;
                    decimal aed = 0;

                    // TryParse leaves 0 when parsing fails. A DBNull cell prints as empty text, so
                    // it counts as no base rate, no discount or no duty.
                    decimal.TryParse(r.Cells[6].Value.ToString(), out basepr);
                    decimal.TryParse(r.Cells[7].Value.ToString(), out disc);
                    decimal.TryParse(r.Cells[9].Value.ToString(), out ed);
                    // For example, base 200, discount 10 and ED 5 give 200 × 0.90 = 180 after
                    // discount, and 180 × 1.05 = 189 after ED.
                    aDisc = basepr * ((new decimal(100) - disc) / new decimal(100));
                    aed = basepr * ((new decimal(100) - disc) / new decimal(100)) * ((new decimal(100) + ed) / new decimal(100));

                    r.Cells[8].Value = aDisc;
                    r.Cells[10].Value = aed;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "reCalcAfters");
            }
        }

        private void bUpdateAnal_Click(object sender, EventArgs e)
        {
            ask4UpdateAnal();
        }

        /// <summary>
        /// On Yes, the analysis is updated, the pending-edit flag is cleared and the grid reloads
        /// all types (0), whichever option was selected. On No, the flag is left as it is, so
        /// closing the form asks again.
        /// </summary>
        private void ask4UpdateAnal()
        {
            DialogResult r = MessageBox.Show(this,
                "Do you want to update analysis",
                "Update Analysis",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);
            if (r == DialogResult.Yes)
            {
                doUpdateAnal();
                update = false;
                loadGridView(0);
            }

        }

        /// <summary>
        /// Same flow for sub-analysis. It clears the flag and reloads all types only when the user
        /// accepts.
        /// </summary>
        private void ask4UpdateSAnal()
        {
            DialogResult r = MessageBox.Show(this,
                "Do you want to update Sub analysis",
                "Update Sub Analysis",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);
            if (r == DialogResult.Yes)
            {
                doUpdateSAnal();
                update = false;
                loadGridView(0);
            }

        }

        /// <summary>
        /// Writes one row back through UpdateMarketRate, in this argument order: the value at index
        /// 4 (the DBID column) as unit; the code; the net rate from column 12 as baseRate; extra
        /// labour, head load, wastage and lead; department supply; BP from column 6 as devl; then
        /// discount, ED and VAT. Any exception abandons the whole row and is shown by the catch.
        /// </summary>
        private void doSave(DataGridViewRow r)
        {
            try
            {
                cEstMat mat = new cEstMat();
                string unit = r.Cells[4].Value.ToString();
                string matid = r.Cells[0].Value.ToString();
                decimal baseRate = new decimal(0);

                decimal exl = new decimal(0);
                decimal hl = new decimal(0);
                
                decimal wastage = new decimal(0);
                decimal lead = new decimal(0);
                decimal disc = new decimal(0);
                decimal ed = new decimal(0);
                decimal vat = new decimal(0);
                decimal devl = new decimal(0);

                // Heading rows had their code blanked by makeBold, so they return here without a
                // write.
                if (matid == "")
                {
                    return;
                }
                else
                {
                    // CellEndEdit fills column 12 with a computed decimal just before calling
                    // this, so the parse sees its own output.
                    baseRate = decimal.Parse(r.Cells[12].Value.ToString());
                    string ex = r.Cells[14].Value.ToString();
                    string le = r.Cells[17].Value.ToString();
                    string he = r.Cells[15].Value.ToString();
                    string wt = r.Cells[16].Value.ToString();
                    decimal.TryParse(r.Cells[6].Value.ToString(), out devl);
                    decimal.TryParse(r.Cells[7].Value.ToString(), out disc);
                    decimal.TryParse(r.Cells[9].Value.ToString(), out ed);
                    decimal.TryParse(r.Cells[11].Value.ToString(), out vat);
                    // The check box cell must hold a bool. A null or DBNull value throws, and the
                    // row is not saved.
                    bool ds = (bool) r.Cells[19].Value;

                    // Empty text, which is what a DBNull cell prints, leaves the value at 0. Any
                    // other text must parse as a decimal, or the save stops and the error is
                    // shown.
                    if (!ex.Equals(string.Empty))
                        exl = decimal.Parse(ex);

                    if (!he.Equals(string.Empty))
                        hl = decimal.Parse(he);

                    if (!wt.Equals(string.Empty))
                        wastage = decimal.Parse(wt);

                    if (!le.Equals(string.Empty))
                        lead = decimal.Parse(le);

                    mat.UpdateMarketRate(unit, matid, baseRate, exl, hl, wastage, lead,ds,devl,disc,ed,vat);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doSave");
            }
        }

        /// <summary>
        /// The order matters: market rates are pushed into the analysis first, lead is distributed
        /// second, and cPostAnalEst recomputes last from those results.
        /// </summary>
        private void doUpdateAnal()
        {
            try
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doUpdateAnal");
            }
        }

        /// <summary>
        /// The sub-analysis path pushes the rates and then recomputes sub-analysis. It has no
        /// lead-distribution step.
        /// </summary>
        private void doUpdateSAnal()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                cEstMat mat = new cEstMat();
                mat.UpdateMarketRateinAnal();
                cPostSAnalEst anal = new cPostSAnalEst();
                anal.UpdateSubAnal();
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Sub Analysis updated successfully", "Update Sub Analysis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doUpdateSAnal");
            }
        }


        private void bBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the location combo from column index 1 of each location row and selects the first
        /// entry, so a copy has a default. An empty table leaves the combo empty, which bCopy_Click
        /// checks for.
        /// </summary>
        private void getLoc()
        {
            try
            {
                cMktRates mat = new cMktRates();
                DataTable t = mat.getLocations();
                cbLoc.Items.Clear();
                string s;
                foreach (DataRow r in t.Rows)
                {
                    s = r.Field<string>(1).ToString();
                    cbLoc.Items.Add(s);
                }
                if (cbLoc.Items.Count > 0)
                    cbLoc.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getLoc");
            }
        }

        private void bCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // cbLoc is a drop-down list, so its Text is empty only when no location was
                // loaded.
                if (cbLoc.Text == "")
                {
                    MessageBox.Show("No location exists", "Copy Rates");
                    return;
                }
                DialogResult r = MessageBox.Show(this,
                        "Do you want to copy rates of " + cbLoc.Text,
                        "Copy Rates",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                // The chosen name is turned back into its location id, and rates are copied into
                // the current estimate's DBID. The grid reloads before the analysis prompt so the
                // user sees the copied rates, and reloads again afterwards whatever the answer.
                if (r == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    long locid = 0;
                    cMktRates loc = new cMktRates();
                    locid = loc.getLocationID(cbLoc.Text);
                    cCopyMktRate app = new cCopyMktRate();
                    app.CopyMktRates(GlobalClass.DBID, locid);
                    loadGridView(0);
                    Cursor.Current = Cursors.Default;
                    ask4UpdateAnal();
                    loadGridView(0);
                }
                // The main view comes back whether or not the copy was confirmed. An exception
                // jumps past this line and leaves the location panel open.
                enableCopy(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bCopy_Click");
            }
        }

        /// <summary>
        /// Runs on every repaint of the form and restyles all rows each time. Enabling the grid
        /// here is what releases it after Load disables it.
        /// </summary>
        private void frmJust_Paint(object sender, PaintEventArgs e)
        {
            makeBold();
            dataGridView1.Enabled = true;
        }

        /// <summary>
        /// Any finished edit marks the form as changed and recomputes the whole chain from BP,
        /// discount, ED and VAT, whichever cell was edited. For example, 200 at 10 % discount, 5 %
        /// ED and 12 % VAT gives 180, then 189, then 189 × 1.12 = 211.68. The computed cells are
        /// written before doSave, so the save reads the new net rate from column 12. CurrentRow is
        /// still the edited row when this event fires.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            update = true;
            Cursor.Current = Cursors.WaitCursor;
            DataGridViewRow r = dataGridView1.CurrentRow;
            
            decimal bp = new decimal(0);
            decimal dvl = new decimal(0);
            decimal dis = new decimal(0);
            decimal et = new decimal(0);
            decimal vat = new decimal(0);
            decimal aDis = new decimal(0);
            decimal aEt = new decimal(0);

            // Cells that fail to parse, including empty ones, count as 0. An empty base rate
            // therefore saves a net rate of 0.
            decimal.TryParse(r.Cells[6].Value.ToString(), out dvl);
            decimal.TryParse(r.Cells[7].Value.ToString(), out dis);
            decimal.TryParse(r.Cells[9].Value.ToString(), out et);
            decimal.TryParse(r.Cells[11].Value.ToString(), out vat);
            aDis = dvl * ((new decimal(100) - dis) / new decimal(100));
            aEt = dvl * ((new decimal(100) - dis) / new decimal(100)) * ((new decimal(100) + et) / new decimal(100));
            bp = dvl * ((new decimal(100) - dis) / new decimal(100)) * ((new decimal(100) + et) / new decimal(100)) * ((new decimal(100) + vat) / new decimal(100));

            r.Cells[8].Value = aDis;
            r.Cells[10].Value = aEt;
            r.Cells[12].Value = bp;
            doSave(dataGridView1.CurrentRow);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clearing the flag drops the closing prompt for earlier edits; those edits were already
        /// saved cell by cell. The grid stays disabled while rows are rebound and restyled. Only
        /// the materials view shows the after-discount columns, so only it gets them recalculated.
        /// </summary>
        private void doLoad(byte mtype)
        {
            update = false;
            dataGridView1.Enabled = false;
            loadGridView(mtype);
            if (mtype.Equals((byte)5))
            {
                reCalcAfters();
            }
            makeBold();
            dataGridView1.Enabled = true;
        }

        /// <summary>
        /// Only editing column 5 (Type) or column 6 (base rate) attaches the keystroke filter
        /// below.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                int colNo = ((DataGridView)sender).CurrentCell.ColumnIndex;
                e.Control.KeyPress -= new KeyPressEventHandler(TextboxNumeric_KeyPress);
                if (colNo == 5 || colNo == 6 )
                {
                    e.Control.KeyPress += new KeyPressEventHandler(TextboxNumeric_KeyPress);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dataGridView1_EditingControlShowing");
            }
        }

        /// <summary>
        /// Accepts digits, backspace (character 8), minus and dot, and swallows every other key by
        /// setting Handled. Position and count of minus and dot are not checked. Text that still
        /// fails to parse is read as 0 by CellEndEdit's TryParse.
        /// </summary>
        private void TextboxNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                Boolean nonNumberEntered = true;

                if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                    (e.KeyChar == 8) || (e.KeyChar == '-') || (e.KeyChar == '.'))
                {
                    nonNumberEntered = false;
                }
                if (nonNumberEntered == true)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TextboxNumeric_KeyPress");
            }
        }

        /// <summary>
        /// A check box cell normally keeps its new value pending until the cell loses focus.
        /// Committing here pushes a Dept. Supply click into the cell at once.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty)
            {
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            enableCopy(false);
        }

        private void bMasterRates_Click(object sender, EventArgs e)
        {
            enableCopy(true);
        }

        /// <summary>
        /// pnlLoc, pnlPerc and pnlJust occupy the same spot as pnlMain. Showing one hides the main
        /// view and toolbar; hiding it restores them.
        /// </summary>
        private void enableCopy(bool enable)
        {
            enableMain(!enable);
            pnlLoc.Visible = enable;
        }

        private void enablePerc(bool enable)
        {
            enableMain(!enable);
            pnlPerc.Visible = enable;
        }

        private void enableJust(bool enable)
        {
            enableMain(!enable);
            pnlJust.Visible = enable;
        }

        /// <summary>
        /// All three overlay panels are hidden first, so at most one is visible after the caller
        /// sets its own panel. The toolbar is disabled whenever the main view is hidden.
        /// </summary>
        private void enableMain(bool enable)
        {
            pnlJust.Visible = false;
            pnlLoc.Visible = false;
            pnlPerc.Visible = false;
            pnlMain.Visible = enable;
            dataGridView1.Visible = enable;
            toolStrip1.Enabled = enable;
        }

        /// <summary>
        /// Child forms open under whatever Form.ActiveForm returns as their MDI parent.
        /// </summary>
        private void bConst_Click(object sender, EventArgs e)
        {
            frmAnalConstEst frm = new frmAnalConstEst();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        /// <summary>
        /// This form closes before the new one opens, which runs FormClosing and may prompt for an
        /// analysis update. ActiveForm is read after the close.
        /// </summary>
        private void bItems_Click(object sender, EventArgs e)
        {
            Close();
            frmItems4Just frm = new frmItems4Just();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void bViewAnal_Click(object sender, EventArgs e)
        {
            frmViewAnalysis frm = new frmViewAnalysis();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        private void bML_Click(object sender, EventArgs e)
        {
            frmML frm = new frmML();
            frm.MdiParent = ActiveForm;
            frm.Show();
        }

        /// <summary>
        /// The report number goes to showRep, which passes it on through GlobalClass.ReportNo.
        /// </summary>
        private void brSRMR_Click(object sender, EventArgs e)
        {
            Int32 reportNo = 10;
            showRep(reportNo);
        }

        private void brMR_Click(object sender, EventArgs e)
        {
            Int32 reportNo = 11;
            showRep(reportNo);
        }

        /// <summary>
        /// The same menu item prints report 12 for "EstAnalysis" and report 120 for any other
        /// analysis table.
        /// </summary>
        private void brJust_Click(object sender, EventArgs e)
        {
            if (GlobalClass.tableAnalysis.Equals("EstAnalysis"))
            {
                showRep(12);
            }
            else
            {
                showRep(120);
            }
        }

        private void brEstMktRate_Click(object sender, EventArgs e)
        {
            showRep(8);
        }

        /// <summary>
        /// frmShowReport picks the report from GlobalClass.ReportNo. Codes 12000 and 12001 are used
        /// only by this form. 12000 becomes report 12 with the footer turned off. 12001 keeps its
        /// number and passes a multiplier: 15 in the text box gives 15 × 0.01 + 1 = 1.15. Empty or
        /// invalid text gives 0 and so a multiplier of 1.
        /// </summary>
        private void showRep(Int32 reportNo)
        {
            GlobalClass.ReportNo = reportNo;
            frmShowReport frmShowReport = new frmShowReport();
            if (GlobalClass.ReportNo.Equals(12000))
            {
                GlobalClass.ReportNo = 12;
                frmShowReport.showJustFooter = false;
            }
            else if (GlobalClass.ReportNo.Equals(12001))
            {
                decimal p = new decimal(0);
                decimal.TryParse(txtPercJust.Text, out p);
                p = p * new decimal(0.01);
                p++;
                frmShowReport.justPerc = p;
            }
            frmShowReport.ShowDialog();
        }

        /// <summary>
        /// Closing is never cancelled here. The prompt only offers to update analysis before the
        /// form goes.
        /// </summary>
        private void frmJust_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (update)
            {
                ask4UpdateAnal();
            }
        }

        /// <summary>
        /// The video is expected in a Video folder next to the executable. Starting it through a
        /// file: URI lets the shell choose the player.
        /// </summary>
        private void bVideo_Click(object sender, EventArgs e)
        {
            string path = Path.GetDirectoryName(Application.ExecutablePath);
            string fileName = path + "\\Video\\Justification.mp4";
            System.Diagnostics.Process.Start("file://" + fileName);
        }

        private void showExtraItems()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                frmExtraItems frm = new frmExtraItems();
                frm.MdiParent = ActiveForm;
                frm.Show();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "showExtraItems");
            }
        }

        private void btnUpdateSAnal_Click(object sender, EventArgs e)
        {
            ask4UpdateSAnal();
        }

        /// <summary>
        /// doJustItems runs before xlEst, so the justification items are prepared before the export
        /// starts.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            cJustItems ji=new cJustItems ();
            ji.doJustItems();

            clsToExcel clx = new clsToExcel();
            clx.xlEst(true);
            Cursor.Current = Cursors.Default;
        }

        private void btnPerc_Click(object sender, EventArgs e)
        {
            this.enablePerc(true);
            txtPerc.Focus();
        }

        private void bPercCancel_Click(object sender, EventArgs e)
        {
            this.enablePerc(false);
        }

        /// <summary>
        /// Invalid text resets the box to "0" and stops. A valid number, sign included, is passed
        /// unchanged to UpdateMarketRatePerc for the estimate's DBID. The flag is cleared before
        /// the analysis prompt, so declining it leaves no prompt on close. makeBold is called
        /// directly because the grid is re-enabled straight away.
        /// </summary>
        private void bUpdPerc_Click(object sender, EventArgs e)
        {
            double p;
            if (!Double.TryParse(txtPerc.Text, out p))
            {
                MessageBox.Show(this, "Please enter a valid number", "Invalid",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPerc.Text = "0";
                return;
            }

            DialogResult r = MessageBox.Show(this,
                        "Do you want to change rates of all materials by " + txtPerc.Text + " %",
                        "Update Rates",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
            if (r == DialogResult.Yes)
            {
                cEstMat mat = new cEstMat();
                mat.UpdateMarketRatePerc(GlobalClass.DBID, p);
                update = false;
                dataGridView1.Enabled = false;
                loadGridView(0);
                makeBold();
                dataGridView1.Enabled = true;
                MessageBox.Show(this, "Rates modified successfully!", "Rates",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.enablePerc(false);
                ask4UpdateAnal();
            }
        }

        /// <summary>
        /// xlNSItems is called with the fixed arguments 2 and 0.
        /// </summary>
        private void btnExpExl_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                clsToExcel clx = new clsToExcel();
                clx.xlNSItems(2, 0);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "btnExpExl_Click");
            }
        }

        /// <summary>
        /// nsItems is set to false before the import form opens. MdiParent is read from ActiveForm
        /// before this form closes, unlike bItems_Click.
        /// </summary>
        private void btnImpExl_Click(object sender, EventArgs e)
        {
            frmFromExcel fe = new frmFromExcel();
            fe.nsItems = false;
            fe.MdiParent = ActiveForm;
            Close();
            fe.Show();
        }

        private void brJustPerc_Click(object sender, EventArgs e)
        {
            this.enableJust(true);
        }

        private void btnCanJust_Click(object sender, EventArgs e)
        {
            this.enableJust(false);
        }

        /// <summary>
        /// 12001 tells showRep to read the percentage from txtPercJust.
        /// </summary>
        private void btnPrJust_Click(object sender, EventArgs e)
        {
            this.showRep(12001);
        }

        /// <summary>
        /// 12000 tells showRep to print report 12 with its footer turned off.
        /// </summary>
        private void brJustWO_Click(object sender, EventArgs e)
        {
            this.showRep(12000);
        }

        /// <summary>
        /// On Yes, the estimate's analysis and materials are rebuilt from master and the grid
        /// reloads all types. Nothing happens on No.
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show(this,
                        "Delete all analysis and materials and copy again from master",
                        "Copy Analysis",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
            if (r == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                doCopyAnal();
                doLoad(0);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Current material rates are taken into dt before initAnalysis runs, and handed back
        /// through CpMatRateAfterInit after the copy, then pushed into the copied analysis before
        /// the lead distribution, as doUpdateAnal does. The
        /// exclude-VAT/L.Cess choice is set before doCopyAnalysis, so the copy runs with it. The
        /// analysis is recomputed last, from the restored rates. There is no catch here, so a
        /// failure at any step stops the remaining steps.
        /// </summary>
        private void doCopyAnal()
        {
            cEstMat est = new cEstMat();
            DataTable dt=est.getMatRatesBeforeInit();
            cCopyAnalysis ca = new cCopyAnalysis();
            ca.initAnalysis();
            ca.exclVatLCess = cbExclVatLCess.Checked;
            ca.doCopyAnalysis();
            est.CpMatRateAfterInit(dt);
            est.UpdateMarketRateinAnal();
            cEstMat est1 = new cEstMat();
            est1.DistrbLeadInAnal();
            cPostAnalEst ant = new cPostAnalEst();
            ant.UpdateAnal(false);
        }

        /// <summary>
        /// Type codes used by the radio buttons: materials 5, labour 2, carriage 4, machinery 1,
        /// all 0.
        /// </summary>
        private void rMaterials_Click(object sender, EventArgs e)
        {
            doLoad(5);
        }

        private void rLabour_Click(object sender, EventArgs e)
        {
            doLoad(2);
        }

        private void rCarriage_Click(object sender, EventArgs e)
        {
            doLoad(4);
        }

        private void rAll_Click(object sender, EventArgs e)
        {
            doLoad(0);
        }

        private void rMachinery_Click(object sender, EventArgs e)
        {
            doLoad(1);
        }

        /// <summary>
        /// Shows or hides columns 7 to 12 in whatever view is loaded, not only materials. The next
        /// loadGridView resets them, and for materials it consults this same check box.
        /// </summary>
        private void cbDetCols_Click(object sender, EventArgs e)
        {
            for (int i = 7; i < 13; i++)
            {
                dataGridView1.Columns[i].Visible = !cbDetCols.Checked;
            }
        }
    }
}

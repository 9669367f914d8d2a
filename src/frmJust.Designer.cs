namespace Esta12
{
    partial class frmJust
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bConst = new System.Windows.Forms.ToolStripButton();
            this.bItems = new System.Windows.Forms.ToolStripButton();
            this.bMasterRates = new System.Windows.Forms.ToolStripButton();
            this.bUpdateAnal = new System.Windows.Forms.ToolStripButton();
            this.bViewAnal = new System.Windows.Forms.ToolStripButton();
            this.bML = new System.Windows.Forms.ToolStripButton();
            this.bReports = new System.Windows.Forms.ToolStripDropDownButton();
            this.brSRMR = new System.Windows.Forms.ToolStripMenuItem();
            this.brMR = new System.Windows.Forms.ToolStripMenuItem();
            this.brEstMktRate = new System.Windows.Forms.ToolStripMenuItem();
            this.brJust = new System.Windows.Forms.ToolStripMenuItem();
            this.brJustWO = new System.Windows.Forms.ToolStripMenuItem();
            this.brJustPerc = new System.Windows.Forms.ToolStripMenuItem();
            this.bVideo = new System.Windows.Forms.ToolStripButton();
            this.bBack = new System.Windows.Forms.ToolStripButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.lblNameOfWork = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Label();
            this.rMachinery = new System.Windows.Forms.RadioButton();
            this.rCarriage = new System.Windows.Forms.RadioButton();
            this.rLabour = new System.Windows.Forms.RadioButton();
            this.rMaterials = new System.Windows.Forms.RadioButton();
            this.rAll = new System.Windows.Forms.RadioButton();
            this.pnlLoc = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbLoc = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnConst = new System.Windows.Forms.Button();
            this.btnItems = new System.Windows.Forms.Button();
            this.btnMasterRates = new System.Windows.Forms.Button();
            this.btnUpdateAnal = new System.Windows.Forms.Button();
            this.btnViewAnal = new System.Windows.Forms.Button();
            this.btnML = new System.Windows.Forms.Button();
            this.btnSrMr = new System.Windows.Forms.Button();
            this.btnMr = new System.Windows.Forms.Button();
            this.btnJust = new System.Windows.Forms.Button();
            this.btnEstMktRate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.cbDetCols = new System.Windows.Forms.CheckBox();
            this.btnRef = new System.Windows.Forms.Button();
            this.btnImpExl = new System.Windows.Forms.Button();
            this.btnExpExl = new System.Windows.Forms.Button();
            this.btnPerc = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.pnlJust = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPercJust = new System.Windows.Forms.TextBox();
            this.btnCanJust = new System.Windows.Forms.Button();
            this.btnPrJust = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnUpdateSAnal = new System.Windows.Forms.Button();
            this.pnlPerc = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPerc = new System.Windows.Forms.TextBox();
            this.bPercCancel = new System.Windows.Forms.Button();
            this.bUpdPerc = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbExclVatLCess = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.pnlLoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlJust.SuspendLayout();
            this.pnlPerc.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bConst,
            this.bItems,
            this.bMasterRates,
            this.bUpdateAnal,
            this.bViewAnal,
            this.bML,
            this.bReports,
            this.bVideo,
            this.bBack});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1284, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // bConst
            // 
            this.bConst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bConst.Image = global::Esta12.Properties.Resources.nconst;
            this.bConst.Name = "bConst";
            this.bConst.Size = new System.Drawing.Size(84, 20);
            this.bConst.Text = "Constants";
            this.bConst.Click += new System.EventHandler(this.bConst_Click);
            // 
            // bItems
            // 
            this.bItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bItems.Image = global::Esta12.Properties.Resources.selAll;
            this.bItems.Name = "bItems";
            this.bItems.Size = new System.Drawing.Size(150, 20);
            this.bItems.Text = "Items for Justification";
            this.bItems.Click += new System.EventHandler(this.bItems_Click);
            // 
            // bMasterRates
            // 
            this.bMasterRates.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bMasterRates.Image = global::Esta12.Properties.Resources.copy;
            this.bMasterRates.Name = "bMasterRates";
            this.bMasterRates.Size = new System.Drawing.Size(135, 20);
            this.bMasterRates.Text = "Copy Master Rates";
            this.bMasterRates.Click += new System.EventHandler(this.bMasterRates_Click);
            // 
            // bUpdateAnal
            // 
            this.bUpdateAnal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bUpdateAnal.Image = global::Esta12.Properties.Resources.Update;
            this.bUpdateAnal.Name = "bUpdateAnal";
            this.bUpdateAnal.Size = new System.Drawing.Size(118, 20);
            this.bUpdateAnal.Text = "Update Analysis";
            this.bUpdateAnal.Click += new System.EventHandler(this.bUpdateAnal_Click);
            // 
            // bViewAnal
            // 
            this.bViewAnal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bViewAnal.Image = global::Esta12.Properties.Resources.nview;
            this.bViewAnal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bViewAnal.Name = "bViewAnal";
            this.bViewAnal.Size = new System.Drawing.Size(109, 24);
            this.bViewAnal.Text = "View Analysis";
            this.bViewAnal.ToolTipText = "View Analysis";
            this.bViewAnal.Click += new System.EventHandler(this.bViewAnal_Click);
            // 
            // bML
            // 
            this.bML.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bML.Image = global::Esta12.Properties.Resources.rep1;
            this.bML.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bML.Name = "bML";
            this.bML.Size = new System.Drawing.Size(131, 24);
            this.bML.Text = "Material && Labour";
            this.bML.ToolTipText = "View Analysis";
            this.bML.Click += new System.EventHandler(this.bML_Click);
            // 
            // bReports
            // 
            this.bReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brSRMR,
            this.brMR,
            this.brEstMktRate,
            this.brJust,
            this.brJustWO,
            this.brJustPerc});
            this.bReports.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bReports.Image = global::Esta12.Properties.Resources.pr;
            this.bReports.Name = "bReports";
            this.bReports.Size = new System.Drawing.Size(80, 20);
            this.bReports.Text = "Reports";
            // 
            // brSRMR
            // 
            this.brSRMR.Name = "brSRMR";
            this.brSRMR.Size = new System.Drawing.Size(286, 22);
            this.brSRMR.Text = "Material Rate List (SR+MR)";
            this.brSRMR.Click += new System.EventHandler(this.brSRMR_Click);
            // 
            // brMR
            // 
            this.brMR.Name = "brMR";
            this.brMR.Size = new System.Drawing.Size(286, 22);
            this.brMR.Text = "Material Rate List (MR)";
            this.brMR.Click += new System.EventHandler(this.brMR_Click);
            // 
            // brEstMktRate
            // 
            this.brEstMktRate.Name = "brEstMktRate";
            this.brEstMktRate.Size = new System.Drawing.Size(286, 22);
            this.brEstMktRate.Text = "Estimate Market Rate";
            this.brEstMktRate.Click += new System.EventHandler(this.brEstMktRate_Click);
            // 
            // brJust
            // 
            this.brJust.Name = "brJust";
            this.brJust.Size = new System.Drawing.Size(286, 22);
            this.brJust.Text = "Justification Statement";
            this.brJust.ToolTipText = "On Analysed Rates";
            this.brJust.Click += new System.EventHandler(this.brJust_Click);
            // 
            // brJustWO
            // 
            this.brJustWO.Name = "brJustWO";
            this.brJustWO.Size = new System.Drawing.Size(286, 22);
            this.brJustWO.Text = "Justification Statement without footer";
            this.brJustWO.ToolTipText = "On Analysed Rates";
            this.brJustWO.Click += new System.EventHandler(this.brJustWO_Click);
            // 
            // brJustPerc
            // 
            this.brJustPerc.Name = "brJustPerc";
            this.brJustPerc.Size = new System.Drawing.Size(286, 22);
            this.brJustPerc.Text = "Justification Statement (% Rate)";
            this.brJustPerc.Click += new System.EventHandler(this.brJustPerc_Click);
            // 
            // bVideo
            // 
            this.bVideo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bVideo.Image = global::Esta12.Properties.Resources.video;
            this.bVideo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bVideo.Name = "bVideo";
            this.bVideo.Size = new System.Drawing.Size(63, 24);
            this.bVideo.Text = "Video";
            this.bVideo.Click += new System.EventHandler(this.bVideo_Click);
            // 
            // bBack
            // 
            this.bBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bBack.Image = global::Esta12.Properties.Resources.cl2;
            this.bBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(63, 24);
            this.bBack.Text = "Close";
            this.bBack.ToolTipText = "Close";
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(986, 57);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(182, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Exclude Labour in Analysis ";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // lblNameOfWork
            // 
            this.lblNameOfWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNameOfWork.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblNameOfWork.Location = new System.Drawing.Point(57, 27);
            this.lblNameOfWork.Name = "lblNameOfWork";
            this.lblNameOfWork.Size = new System.Drawing.Size(923, 47);
            this.lblNameOfWork.TabIndex = 69;
            // 
            // lblHead
            // 
            this.lblHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHead.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblHead.Location = new System.Drawing.Point(0, 27);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(55, 47);
            this.lblHead.TabIndex = 68;
            this.lblHead.Text = "Name of Work";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rMachinery
            // 
            this.rMachinery.AutoSize = true;
            this.rMachinery.Location = new System.Drawing.Point(285, 5);
            this.rMachinery.Name = "rMachinery";
            this.rMachinery.Size = new System.Drawing.Size(83, 17);
            this.rMachinery.TabIndex = 75;
            this.rMachinery.Text = "Machinery";
            this.rMachinery.UseVisualStyleBackColor = true;
            this.rMachinery.Click += new System.EventHandler(this.rMachinery_Click);
            // 
            // rCarriage
            // 
            this.rCarriage.AutoSize = true;
            this.rCarriage.Location = new System.Drawing.Point(204, 5);
            this.rCarriage.Name = "rCarriage";
            this.rCarriage.Size = new System.Drawing.Size(75, 17);
            this.rCarriage.TabIndex = 74;
            this.rCarriage.Text = "Carriage";
            this.rCarriage.UseVisualStyleBackColor = true;
            this.rCarriage.Click += new System.EventHandler(this.rCarriage_Click);
            // 
            // rLabour
            // 
            this.rLabour.AutoSize = true;
            this.rLabour.Location = new System.Drawing.Point(134, 5);
            this.rLabour.Name = "rLabour";
            this.rLabour.Size = new System.Drawing.Size(64, 17);
            this.rLabour.TabIndex = 73;
            this.rLabour.Text = "Labour";
            this.rLabour.UseVisualStyleBackColor = true;
            this.rLabour.Click += new System.EventHandler(this.rLabour_Click);
            // 
            // rMaterials
            // 
            this.rMaterials.AutoSize = true;
            this.rMaterials.Location = new System.Drawing.Point(52, 5);
            this.rMaterials.Name = "rMaterials";
            this.rMaterials.Size = new System.Drawing.Size(76, 17);
            this.rMaterials.TabIndex = 72;
            this.rMaterials.Text = "Materials";
            this.rMaterials.UseVisualStyleBackColor = true;
            this.rMaterials.Click += new System.EventHandler(this.rMaterials_Click);
            // 
            // rAll
            // 
            this.rAll.AutoSize = true;
            this.rAll.Checked = true;
            this.rAll.Location = new System.Drawing.Point(9, 5);
            this.rAll.Name = "rAll";
            this.rAll.Size = new System.Drawing.Size(39, 17);
            this.rAll.TabIndex = 76;
            this.rAll.TabStop = true;
            this.rAll.Text = "All";
            this.rAll.UseVisualStyleBackColor = true;
            this.rAll.Click += new System.EventHandler(this.rAll_Click);
            // 
            // pnlLoc
            // 
            this.pnlLoc.Controls.Add(this.btnCancel);
            this.pnlLoc.Controls.Add(this.btnSave);
            this.pnlLoc.Controls.Add(this.cbLoc);
            this.pnlLoc.Controls.Add(this.label5);
            this.pnlLoc.Controls.Add(this.label8);
            this.pnlLoc.Location = new System.Drawing.Point(3, 78);
            this.pnlLoc.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLoc.Name = "pnlLoc";
            this.pnlLoc.Size = new System.Drawing.Size(578, 126);
            this.pnlLoc.TabIndex = 78;
            this.pnlLoc.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(381, 73);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 31);
            this.btnCancel.TabIndex = 92;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(381, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 31);
            this.btnSave.TabIndex = 91;
            this.btnSave.Text = "C&opy";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.bCopy_Click);
            // 
            // cbLoc
            // 
            this.cbLoc.BackColor = System.Drawing.Color.White;
            this.cbLoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoc.ForeColor = System.Drawing.Color.Black;
            this.cbLoc.FormattingEnabled = true;
            this.cbLoc.Location = new System.Drawing.Point(117, 36);
            this.cbLoc.Name = "cbLoc";
            this.cbLoc.Size = new System.Drawing.Size(251, 21);
            this.cbLoc.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.DarkGray;
            this.label5.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(570, 27);
            this.label5.TabIndex = 9;
            this.label5.Text = "Copy Market Rates from";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(19, 36);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Location Name";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(2, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.Size = new System.Drawing.Size(862, 531);
            this.dataGridView1.TabIndex = 106;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // btnConst
            // 
            this.btnConst.AutoEllipsis = true;
            this.btnConst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConst.Location = new System.Drawing.Point(870, 40);
            this.btnConst.Name = "btnConst";
            this.btnConst.Size = new System.Drawing.Size(104, 28);
            this.btnConst.TabIndex = 86;
            this.btnConst.Text = "Constants";
            this.btnConst.UseVisualStyleBackColor = false;
            this.btnConst.Click += new System.EventHandler(this.bConst_Click);
            // 
            // btnItems
            // 
            this.btnItems.AutoEllipsis = true;
            this.btnItems.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnItems.Location = new System.Drawing.Point(870, 75);
            this.btnItems.Name = "btnItems";
            this.btnItems.Size = new System.Drawing.Size(104, 28);
            this.btnItems.TabIndex = 87;
            this.btnItems.Text = "Items for Just.";
            this.btnItems.UseVisualStyleBackColor = false;
            this.btnItems.Click += new System.EventHandler(this.bItems_Click);
            // 
            // btnMasterRates
            // 
            this.btnMasterRates.AutoEllipsis = true;
            this.btnMasterRates.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMasterRates.Location = new System.Drawing.Point(870, 109);
            this.btnMasterRates.Name = "btnMasterRates";
            this.btnMasterRates.Size = new System.Drawing.Size(104, 28);
            this.btnMasterRates.TabIndex = 88;
            this.btnMasterRates.Text = "Copy Master";
            this.btnMasterRates.UseVisualStyleBackColor = false;
            this.btnMasterRates.Click += new System.EventHandler(this.bMasterRates_Click);
            // 
            // btnUpdateAnal
            // 
            this.btnUpdateAnal.AutoEllipsis = true;
            this.btnUpdateAnal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateAnal.Location = new System.Drawing.Point(870, 246);
            this.btnUpdateAnal.Name = "btnUpdateAnal";
            this.btnUpdateAnal.Size = new System.Drawing.Size(104, 28);
            this.btnUpdateAnal.TabIndex = 89;
            this.btnUpdateAnal.Text = "Upd. Analysis";
            this.btnUpdateAnal.UseVisualStyleBackColor = false;
            this.btnUpdateAnal.Click += new System.EventHandler(this.bUpdateAnal_Click);
            // 
            // btnViewAnal
            // 
            this.btnViewAnal.AutoEllipsis = true;
            this.btnViewAnal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewAnal.Location = new System.Drawing.Point(870, 280);
            this.btnViewAnal.Name = "btnViewAnal";
            this.btnViewAnal.Size = new System.Drawing.Size(104, 28);
            this.btnViewAnal.TabIndex = 90;
            this.btnViewAnal.Text = "View Analysis";
            this.btnViewAnal.UseVisualStyleBackColor = false;
            this.btnViewAnal.Click += new System.EventHandler(this.bViewAnal_Click);
            // 
            // btnML
            // 
            this.btnML.AutoEllipsis = true;
            this.btnML.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnML.Location = new System.Drawing.Point(870, 314);
            this.btnML.Name = "btnML";
            this.btnML.Size = new System.Drawing.Size(104, 28);
            this.btnML.TabIndex = 91;
            this.btnML.Text = "Mat. && Labour";
            this.btnML.UseVisualStyleBackColor = false;
            this.btnML.Click += new System.EventHandler(this.bML_Click);
            // 
            // btnSrMr
            // 
            this.btnSrMr.AutoEllipsis = true;
            this.btnSrMr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnSrMr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSrMr.Location = new System.Drawing.Point(870, 348);
            this.btnSrMr.Name = "btnSrMr";
            this.btnSrMr.Size = new System.Drawing.Size(104, 28);
            this.btnSrMr.TabIndex = 102;
            this.btnSrMr.Text = "Rate(SR+MR)";
            this.btnSrMr.UseVisualStyleBackColor = false;
            this.btnSrMr.Click += new System.EventHandler(this.brSRMR_Click);
            // 
            // btnMr
            // 
            this.btnMr.AutoEllipsis = true;
            this.btnMr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnMr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMr.Location = new System.Drawing.Point(870, 382);
            this.btnMr.Name = "btnMr";
            this.btnMr.Size = new System.Drawing.Size(104, 28);
            this.btnMr.TabIndex = 103;
            this.btnMr.Text = "Rate(MR)";
            this.btnMr.UseVisualStyleBackColor = false;
            this.btnMr.Click += new System.EventHandler(this.brMR_Click);
            // 
            // btnJust
            // 
            this.btnJust.AutoEllipsis = true;
            this.btnJust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnJust.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJust.Location = new System.Drawing.Point(870, 450);
            this.btnJust.Name = "btnJust";
            this.btnJust.Size = new System.Drawing.Size(104, 28);
            this.btnJust.TabIndex = 104;
            this.btnJust.Text = "Just. Stmt.";
            this.btnJust.UseVisualStyleBackColor = false;
            this.btnJust.Click += new System.EventHandler(this.brJust_Click);
            // 
            // btnEstMktRate
            // 
            this.btnEstMktRate.AutoEllipsis = true;
            this.btnEstMktRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnEstMktRate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEstMktRate.Location = new System.Drawing.Point(870, 416);
            this.btnEstMktRate.Name = "btnEstMktRate";
            this.btnEstMktRate.Size = new System.Drawing.Size(104, 28);
            this.btnEstMktRate.TabIndex = 105;
            this.btnEstMktRate.Text = "Est.Mkt.Rate";
            this.btnEstMktRate.UseVisualStyleBackColor = false;
            this.btnEstMktRate.Click += new System.EventHandler(this.brEstMktRate_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(870, 518);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 41);
            this.btnClose.TabIndex = 108;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.bBack_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.cbExclVatLCess);
            this.pnlMain.Controls.Add(this.cbDetCols);
            this.pnlMain.Controls.Add(this.btnRef);
            this.pnlMain.Controls.Add(this.btnImpExl);
            this.pnlMain.Controls.Add(this.btnExpExl);
            this.pnlMain.Controls.Add(this.btnPerc);
            this.pnlMain.Controls.Add(this.rMachinery);
            this.pnlMain.Controls.Add(this.btnUpdateAnal);
            this.pnlMain.Controls.Add(this.btnExcel);
            this.pnlMain.Controls.Add(this.rMaterials);
            this.pnlMain.Controls.Add(this.btnItems);
            this.pnlMain.Controls.Add(this.rLabour);
            this.pnlMain.Controls.Add(this.btnJust);
            this.pnlMain.Controls.Add(this.btnML);
            this.pnlMain.Controls.Add(this.rCarriage);
            this.pnlMain.Controls.Add(this.btnConst);
            this.pnlMain.Controls.Add(this.btnMasterRates);
            this.pnlMain.Controls.Add(this.rAll);
            this.pnlMain.Controls.Add(this.btnViewAnal);
            this.pnlMain.Controls.Add(this.btnEstMktRate);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Controls.Add(this.btnMr);
            this.pnlMain.Controls.Add(this.btnSrMr);
            this.pnlMain.Controls.Add(this.dataGridView1);
            this.pnlMain.Location = new System.Drawing.Point(3, 78);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(977, 569);
            this.pnlMain.TabIndex = 109;
            // 
            // cbDetCols
            // 
            this.cbDetCols.AutoSize = true;
            this.cbDetCols.Location = new System.Drawing.Point(504, 6);
            this.cbDetCols.Name = "cbDetCols";
            this.cbDetCols.Size = new System.Drawing.Size(187, 17);
            this.cbDetCols.TabIndex = 116;
            this.cbDetCols.Text = "Hide disc., VAT, ED columns";
            this.cbDetCols.UseVisualStyleBackColor = true;
            this.cbDetCols.Click += new System.EventHandler(this.cbDetCols_Click);
            // 
            // btnRef
            // 
            this.btnRef.AutoEllipsis = true;
            this.btnRef.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRef.Location = new System.Drawing.Point(870, 5);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(104, 28);
            this.btnRef.TabIndex = 115;
            this.btnRef.Text = "Refresh";
            this.btnRef.UseVisualStyleBackColor = false;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btnImpExl
            // 
            this.btnImpExl.AutoEllipsis = true;
            this.btnImpExl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImpExl.Location = new System.Drawing.Point(870, 212);
            this.btnImpExl.Name = "btnImpExl";
            this.btnImpExl.Size = new System.Drawing.Size(104, 28);
            this.btnImpExl.TabIndex = 114;
            this.btnImpExl.Text = "Rates from Exl ";
            this.btnImpExl.UseVisualStyleBackColor = false;
            this.btnImpExl.Click += new System.EventHandler(this.btnImpExl_Click);
            // 
            // btnExpExl
            // 
            this.btnExpExl.AutoEllipsis = true;
            this.btnExpExl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExpExl.Location = new System.Drawing.Point(870, 178);
            this.btnExpExl.Name = "btnExpExl";
            this.btnExpExl.Size = new System.Drawing.Size(104, 28);
            this.btnExpExl.TabIndex = 113;
            this.btnExpExl.Text = "Rates to Excell";
            this.btnExpExl.UseVisualStyleBackColor = false;
            this.btnExpExl.Click += new System.EventHandler(this.btnExpExl_Click);
            // 
            // btnPerc
            // 
            this.btnPerc.AutoEllipsis = true;
            this.btnPerc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPerc.Location = new System.Drawing.Point(870, 144);
            this.btnPerc.Name = "btnPerc";
            this.btnPerc.Size = new System.Drawing.Size(104, 28);
            this.btnPerc.TabIndex = 111;
            this.btnPerc.Text = "Increase by %";
            this.btnPerc.UseVisualStyleBackColor = false;
            this.btnPerc.Click += new System.EventHandler(this.btnPerc_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.AutoEllipsis = true;
            this.btnExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnExcel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcel.Location = new System.Drawing.Point(870, 484);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(104, 28);
            this.btnExcel.TabIndex = 110;
            this.btnExcel.Text = "Just.Stat. Excel";
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // pnlJust
            // 
            this.pnlJust.Controls.Add(this.label4);
            this.pnlJust.Controls.Add(this.txtPercJust);
            this.pnlJust.Controls.Add(this.btnCanJust);
            this.pnlJust.Controls.Add(this.btnPrJust);
            this.pnlJust.Controls.Add(this.label6);
            this.pnlJust.Controls.Add(this.label7);
            this.pnlJust.Location = new System.Drawing.Point(3, 78);
            this.pnlJust.Margin = new System.Windows.Forms.Padding(4);
            this.pnlJust.Name = "pnlJust";
            this.pnlJust.Size = new System.Drawing.Size(578, 126);
            this.pnlJust.TabIndex = 115;
            this.pnlJust.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(188, 45);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 94;
            this.label4.Text = "%";
            // 
            // txtPercJust
            // 
            this.txtPercJust.Location = new System.Drawing.Point(97, 36);
            this.txtPercJust.Name = "txtPercJust";
            this.txtPercJust.Size = new System.Drawing.Size(84, 21);
            this.txtPercJust.TabIndex = 93;
            // 
            // btnCanJust
            // 
            this.btnCanJust.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCanJust.Location = new System.Drawing.Point(214, 73);
            this.btnCanJust.Name = "btnCanJust";
            this.btnCanJust.Size = new System.Drawing.Size(94, 31);
            this.btnCanJust.TabIndex = 92;
            this.btnCanJust.Text = "&Cancel";
            this.btnCanJust.UseVisualStyleBackColor = false;
            this.btnCanJust.Click += new System.EventHandler(this.btnCanJust_Click);
            // 
            // btnPrJust
            // 
            this.btnPrJust.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrJust.Location = new System.Drawing.Point(214, 36);
            this.btnPrJust.Name = "btnPrJust";
            this.btnPrJust.Size = new System.Drawing.Size(94, 31);
            this.btnPrJust.TabIndex = 91;
            this.btnPrJust.Text = "Print";
            this.btnPrJust.UseVisualStyleBackColor = false;
            this.btnPrJust.Click += new System.EventHandler(this.btnPrJust_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.DarkGray;
            this.label6.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(4, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(570, 27);
            this.label6.TabIndex = 9;
            this.label6.Text = "Enter the value for Justification";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(19, 36);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Percentage";
            // 
            // btnUpdateSAnal
            // 
            this.btnUpdateSAnal.BackColor = System.Drawing.Color.LightGray;
            this.btnUpdateSAnal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateSAnal.Location = new System.Drawing.Point(986, 381);
            this.btnUpdateSAnal.Name = "btnUpdateSAnal";
            this.btnUpdateSAnal.Size = new System.Drawing.Size(104, 62);
            this.btnUpdateSAnal.TabIndex = 109;
            this.btnUpdateSAnal.Text = "Update Sub-Analysis";
            this.btnUpdateSAnal.UseVisualStyleBackColor = false;
            this.btnUpdateSAnal.Visible = false;
            this.btnUpdateSAnal.Click += new System.EventHandler(this.btnUpdateSAnal_Click);
            // 
            // pnlPerc
            // 
            this.pnlPerc.Controls.Add(this.label3);
            this.pnlPerc.Controls.Add(this.txtPerc);
            this.pnlPerc.Controls.Add(this.bPercCancel);
            this.pnlPerc.Controls.Add(this.bUpdPerc);
            this.pnlPerc.Controls.Add(this.label1);
            this.pnlPerc.Controls.Add(this.label2);
            this.pnlPerc.Location = new System.Drawing.Point(3, 78);
            this.pnlPerc.Margin = new System.Windows.Forms.Padding(4);
            this.pnlPerc.Name = "pnlPerc";
            this.pnlPerc.Size = new System.Drawing.Size(578, 126);
            this.pnlPerc.TabIndex = 110;
            this.pnlPerc.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(188, 45);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 94;
            this.label3.Text = "%";
            // 
            // txtPerc
            // 
            this.txtPerc.Location = new System.Drawing.Point(97, 36);
            this.txtPerc.Name = "txtPerc";
            this.txtPerc.Size = new System.Drawing.Size(84, 21);
            this.txtPerc.TabIndex = 93;
            // 
            // bPercCancel
            // 
            this.bPercCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPercCancel.Location = new System.Drawing.Point(214, 73);
            this.bPercCancel.Name = "bPercCancel";
            this.bPercCancel.Size = new System.Drawing.Size(94, 31);
            this.bPercCancel.TabIndex = 92;
            this.bPercCancel.Text = "&Cancel";
            this.bPercCancel.UseVisualStyleBackColor = false;
            this.bPercCancel.Click += new System.EventHandler(this.bPercCancel_Click);
            // 
            // bUpdPerc
            // 
            this.bUpdPerc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bUpdPerc.Location = new System.Drawing.Point(214, 36);
            this.bUpdPerc.Name = "bUpdPerc";
            this.bUpdPerc.Size = new System.Drawing.Size(94, 31);
            this.bUpdPerc.TabIndex = 91;
            this.bUpdPerc.Text = "Update";
            this.bUpdPerc.UseVisualStyleBackColor = false;
            this.bUpdPerc.Click += new System.EventHandler(this.bUpdPerc_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.DarkGray;
            this.label1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(570, 27);
            this.label1.TabIndex = 9;
            this.label1.Text = "Enter the value for";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(19, 36);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Percentage";
            // 
            // cbExclVatLCess
            // 
            this.cbExclVatLCess.AutoSize = true;
            this.cbExclVatLCess.Location = new System.Drawing.Point(715, 6);
            this.cbExclVatLCess.Name = "cbExclVatLCess";
            this.cbExclVatLCess.Size = new System.Drawing.Size(140, 17);
            this.cbExclVatLCess.TabIndex = 117;
            this.cbExclVatLCess.Text = "Exclude VAT/L.Cess";
            this.cbExclVatLCess.UseVisualStyleBackColor = true;
            // 
            // frmJust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1284, 653);
            this.ControlBox = false;
            this.Controls.Add(this.lblNameOfWork);
            this.Controls.Add(this.btnUpdateSAnal);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.pnlJust);
            this.Controls.Add(this.pnlPerc);
            this.Controls.Add(this.pnlLoc);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "frmJust";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmJustify_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmJust_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmJust_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlLoc.ResumeLayout(false);
            this.pnlLoc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlJust.ResumeLayout(false);
            this.pnlJust.PerformLayout();
            this.pnlPerc.ResumeLayout(false);
            this.pnlPerc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bUpdateAnal;
        private System.Windows.Forms.ToolStripButton bBack;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label lblNameOfWork;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.RadioButton rMachinery;
        private System.Windows.Forms.RadioButton rCarriage;
        private System.Windows.Forms.RadioButton rLabour;
        private System.Windows.Forms.RadioButton rMaterials;
        private System.Windows.Forms.RadioButton rAll;
        private System.Windows.Forms.ToolStripButton bMasterRates;
        private System.Windows.Forms.Panel pnlLoc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbLoc;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ToolStripButton bConst;
        private System.Windows.Forms.ToolStripButton bItems;
        private System.Windows.Forms.ToolStripButton bViewAnal;
        private System.Windows.Forms.ToolStripButton bML;
        private System.Windows.Forms.Button btnConst;
        private System.Windows.Forms.Button btnItems;
        private System.Windows.Forms.Button btnMasterRates;
        private System.Windows.Forms.Button btnUpdateAnal;
        private System.Windows.Forms.Button btnViewAnal;
        private System.Windows.Forms.Button btnML;
        private System.Windows.Forms.ToolStripDropDownButton bReports;
        private System.Windows.Forms.ToolStripMenuItem brSRMR;
        private System.Windows.Forms.ToolStripMenuItem brMR;
        private System.Windows.Forms.ToolStripMenuItem brJust;
        private System.Windows.Forms.ToolStripMenuItem brEstMktRate;
        private System.Windows.Forms.Button btnSrMr;
        private System.Windows.Forms.Button btnMr;
        private System.Windows.Forms.Button btnJust;
        private System.Windows.Forms.Button btnEstMktRate;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolStripButton bVideo;
        private System.Windows.Forms.Button btnUpdateSAnal;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Panel pnlPerc;
        private System.Windows.Forms.Button bPercCancel;
        private System.Windows.Forms.Button bUpdPerc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnPerc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPerc;
        private System.Windows.Forms.Button btnExpExl;
        private System.Windows.Forms.Button btnImpExl;
        private System.Windows.Forms.ToolStripMenuItem brJustPerc;
        private System.Windows.Forms.Panel pnlJust;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPercJust;
        private System.Windows.Forms.Button btnCanJust;
        private System.Windows.Forms.Button btnPrJust;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem brJustWO;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.CheckBox cbDetCols;
        private System.Windows.Forms.CheckBox cbExclVatLCess;
    }
}

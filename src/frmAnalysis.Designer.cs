namespace Esta12
{
    partial class frmAnalysis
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
            this.bNew = new System.Windows.Forms.ToolStripButton();
            this.bNew1 = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.bPrintAll = new System.Windows.Forms.ToolStripButton();
            this.bPrintSel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bAddLine = new System.Windows.Forms.ToolStripButton();
            this.bDelLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mAddMat = new System.Windows.Forms.ToolStripButton();
            this.mAddItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bBack = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.pnlAddMat = new System.Windows.Forms.Panel();
            this.rAll = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.rMachinery = new System.Windows.Forms.RadioButton();
            this.rCarriage = new System.Windows.Forms.RadioButton();
            this.rLabour = new System.Windows.Forms.RadioButton();
            this.rMaterials = new System.Windows.Forms.RadioButton();
            this.btnCancelMat = new System.Windows.Forms.Button();
            this.bOkMat = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMat = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnNew1 = new System.Windows.Forms.Button();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.btnAddMat = new System.Windows.Forms.Button();
            this.btnDelLine = new System.Windows.Forms.Button();
            this.btnAddLine = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.pAddItem = new System.Windows.Forms.Panel();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.btnCancelItem = new System.Windows.Forms.Button();
            this.btnSaveItem = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNAUnit = new System.Windows.Forms.TextBox();
            this.txtMatID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLevel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dgHier = new System.Windows.Forms.DataGridView();
            this.btnNew = new System.Windows.Forms.Button();
            this.pnlSimilar = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cbSimilarItem = new System.Windows.Forms.ComboBox();
            this.btnSimilarCancel = new System.Windows.Forms.Button();
            this.btnSimilarOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlAnal = new System.Windows.Forms.Panel();
            this.btnOffSetNos = new System.Windows.Forms.Button();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnAddSubAnal = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblSRItem = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlAddMat.SuspendLayout();
            this.pAddItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHier)).BeginInit();
            this.pnlSimilar.SuspendLayout();
            this.pnlAnal.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNew,
            this.bNew1,
            this.bDelete,
            this.bSave,
            this.bPrintAll,
            this.bPrintSel,
            this.toolStripSeparator1,
            this.bAddLine,
            this.bDelLine,
            this.toolStripSeparator3,
            this.mAddMat,
            this.mAddItem,
            this.toolStripSeparator2,
            this.bBack});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(982, 27);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // bNew
            // 
            this.bNew.Image = global::Esta12.Properties.Resources.nNew;
            this.bNew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bNew.Name = "bNew";
            this.bNew.Size = new System.Drawing.Size(55, 24);
            this.bNew.Text = "New";
            this.bNew.Click += new System.EventHandler(this.bNew_Click);
            // 
            // bNew1
            // 
            this.bNew1.Image = global::Esta12.Properties.Resources.copy;
            this.bNew1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bNew1.Name = "bNew1";
            this.bNew1.Size = new System.Drawing.Size(119, 24);
            this.bNew1.Text = "Of Similar Item";
            this.bNew1.Click += new System.EventHandler(this.bNew1_Click);
            // 
            // bDelete
            // 
            this.bDelete.Image = global::Esta12.Properties.Resources.nDel;
            this.bDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(68, 24);
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bSave
            // 
            this.bSave.Enabled = false;
            this.bSave.Image = global::Esta12.Properties.Resources.nSave;
            this.bSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(60, 24);
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bPrintAll
            // 
            this.bPrintAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPrintAll.Image = global::Esta12.Properties.Resources.pr;
            this.bPrintAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bPrintAll.Name = "bPrintAll";
            this.bPrintAll.Size = new System.Drawing.Size(75, 24);
            this.bPrintAll.Text = "Print All";
            this.bPrintAll.Click += new System.EventHandler(this.bPrintAll_Click);
            // 
            // bPrintSel
            // 
            this.bPrintSel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bPrintSel.Image = global::Esta12.Properties.Resources.pr;
            this.bPrintSel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bPrintSel.Name = "bPrintSel";
            this.bPrintSel.Size = new System.Drawing.Size(117, 24);
            this.bPrintSel.Text = "Print Displayed";
            this.bPrintSel.Click += new System.EventHandler(this.bPrintSel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // bAddLine
            // 
            this.bAddLine.Image = global::Esta12.Properties.Resources.add;
            this.bAddLine.Name = "bAddLine";
            this.bAddLine.Size = new System.Drawing.Size(76, 20);
            this.bAddLine.Text = "Add Line";
            this.bAddLine.Click += new System.EventHandler(this.bAddLine_Click);
            // 
            // bDelLine
            // 
            this.bDelLine.Image = global::Esta12.Properties.Resources.del;
            this.bDelLine.Name = "bDelLine";
            this.bDelLine.Size = new System.Drawing.Size(91, 20);
            this.bDelLine.Text = "Delete Line";
            this.bDelLine.Click += new System.EventHandler(this.bDelLine_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
            // 
            // mAddMat
            // 
            this.mAddMat.Image = global::Esta12.Properties.Resources.add2;
            this.mAddMat.Name = "mAddMat";
            this.mAddMat.Size = new System.Drawing.Size(98, 20);
            this.mAddMat.Text = "Add Material";
            this.mAddMat.Click += new System.EventHandler(this.mAddMat_Click);
            // 
            // mAddItem
            // 
            this.mAddItem.Image = global::Esta12.Properties.Resources.addDB;
            this.mAddItem.Name = "mAddItem";
            this.mAddItem.Size = new System.Drawing.Size(80, 20);
            this.mAddItem.Text = "Add Item";
            this.mAddItem.Click += new System.EventHandler(this.mAddItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // bBack
            // 
            this.bBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bBack.Image = global::Esta12.Properties.Resources.cl2;
            this.bBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(63, 24);
            this.bBack.Text = "Close";
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 117);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 21;
            this.dataGridView1.Size = new System.Drawing.Size(867, 491);
            this.dataGridView1.TabIndex = 23;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // pnlAddMat
            // 
            this.pnlAddMat.Controls.Add(this.rAll);
            this.pnlAddMat.Controls.Add(this.textBox1);
            this.pnlAddMat.Controls.Add(this.label9);
            this.pnlAddMat.Controls.Add(this.rMachinery);
            this.pnlAddMat.Controls.Add(this.rCarriage);
            this.pnlAddMat.Controls.Add(this.rLabour);
            this.pnlAddMat.Controls.Add(this.rMaterials);
            this.pnlAddMat.Controls.Add(this.btnCancelMat);
            this.pnlAddMat.Controls.Add(this.bOkMat);
            this.pnlAddMat.Controls.Add(this.label2);
            this.pnlAddMat.Controls.Add(this.cmbMat);
            this.pnlAddMat.Controls.Add(this.label5);
            this.pnlAddMat.Location = new System.Drawing.Point(13, 39);
            this.pnlAddMat.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAddMat.Name = "pnlAddMat";
            this.pnlAddMat.Size = new System.Drawing.Size(880, 316);
            this.pnlAddMat.TabIndex = 24;
            // 
            // rAll
            // 
            this.rAll.AutoSize = true;
            this.rAll.Checked = true;
            this.rAll.Location = new System.Drawing.Point(99, 39);
            this.rAll.Name = "rAll";
            this.rAll.Size = new System.Drawing.Size(39, 17);
            this.rAll.TabIndex = 30;
            this.rAll.TabStop = true;
            this.rAll.Text = "All";
            this.rAll.UseVisualStyleBackColor = true;
            this.rAll.CheckedChanged += new System.EventHandler(this.rAll_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(99, 70);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 29;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(5, 70);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 17);
            this.label9.TabIndex = 28;
            this.label9.Text = "Mat. ID";
            // 
            // rMachinery
            // 
            this.rMachinery.AutoSize = true;
            this.rMachinery.Location = new System.Drawing.Point(380, 39);
            this.rMachinery.Name = "rMachinery";
            this.rMachinery.Size = new System.Drawing.Size(83, 17);
            this.rMachinery.TabIndex = 27;
            this.rMachinery.Text = "Machinery";
            this.rMachinery.UseVisualStyleBackColor = true;
            this.rMachinery.CheckedChanged += new System.EventHandler(this.rMachinery_CheckedChanged);
            // 
            // rCarriage
            // 
            this.rCarriage.AutoSize = true;
            this.rCarriage.Location = new System.Drawing.Point(299, 39);
            this.rCarriage.Name = "rCarriage";
            this.rCarriage.Size = new System.Drawing.Size(75, 17);
            this.rCarriage.TabIndex = 26;
            this.rCarriage.Text = "Carriage";
            this.rCarriage.UseVisualStyleBackColor = true;
            this.rCarriage.CheckedChanged += new System.EventHandler(this.rCarriage_CheckedChanged);
            // 
            // rLabour
            // 
            this.rLabour.AutoSize = true;
            this.rLabour.Location = new System.Drawing.Point(229, 39);
            this.rLabour.Name = "rLabour";
            this.rLabour.Size = new System.Drawing.Size(64, 17);
            this.rLabour.TabIndex = 25;
            this.rLabour.Text = "Labour";
            this.rLabour.UseVisualStyleBackColor = true;
            this.rLabour.CheckedChanged += new System.EventHandler(this.rLabour_CheckedChanged);
            // 
            // rMaterials
            // 
            this.rMaterials.AutoSize = true;
            this.rMaterials.Location = new System.Drawing.Point(147, 39);
            this.rMaterials.Name = "rMaterials";
            this.rMaterials.Size = new System.Drawing.Size(76, 17);
            this.rMaterials.TabIndex = 24;
            this.rMaterials.Text = "Materials";
            this.rMaterials.UseVisualStyleBackColor = true;
            this.rMaterials.CheckedChanged += new System.EventHandler(this.rMaterials_CheckedChanged);
            // 
            // btnCancelMat
            // 
            this.btnCancelMat.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelMat.Location = new System.Drawing.Point(181, 133);
            this.btnCancelMat.Name = "btnCancelMat";
            this.btnCancelMat.Size = new System.Drawing.Size(66, 26);
            this.btnCancelMat.TabIndex = 23;
            this.btnCancelMat.Text = "Cancel";
            this.btnCancelMat.UseVisualStyleBackColor = true;
            this.btnCancelMat.Click += new System.EventHandler(this.btnCancelMat_Click);
            // 
            // bOkMat
            // 
            this.bOkMat.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bOkMat.Location = new System.Drawing.Point(99, 133);
            this.bOkMat.Name = "bOkMat";
            this.bOkMat.Size = new System.Drawing.Size(66, 26);
            this.bOkMat.TabIndex = 22;
            this.bOkMat.Text = "Select";
            this.bOkMat.UseVisualStyleBackColor = true;
            this.bOkMat.Click += new System.EventHandler(this.bOkMat_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(5, 97);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 17);
            this.label2.TabIndex = 21;
            this.label2.Text = "Name";
            // 
            // cmbMat
            // 
            this.cmbMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMat.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMat.FormattingEnabled = true;
            this.cmbMat.Location = new System.Drawing.Point(99, 94);
            this.cmbMat.Name = "cmbMat";
            this.cmbMat.Size = new System.Drawing.Size(709, 24);
            this.cmbMat.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.DarkGray;
            this.label5.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(822, 31);
            this.label5.TabIndex = 9;
            this.label5.Text = "Add Material";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnNew1
            // 
            this.btnNew1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew1.Location = new System.Drawing.Point(873, 70);
            this.btnNew1.Name = "btnNew1";
            this.btnNew1.Size = new System.Drawing.Size(104, 31);
            this.btnNew1.TabIndex = 100;
            this.btnNew1.Text = "&Similar Item";
            this.btnNew1.UseVisualStyleBackColor = false;
            this.btnNew1.Click += new System.EventHandler(this.bNew1_Click);
            // 
            // btnAddItem
            // 
            this.btnAddItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddItem.Location = new System.Drawing.Point(873, 218);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(104, 31);
            this.btnAddItem.TabIndex = 99;
            this.btnAddItem.Text = "A&dd Sub-Anal";
            this.btnAddItem.UseVisualStyleBackColor = false;
            this.btnAddItem.Click += new System.EventHandler(this.mAddItem_Click);
            // 
            // btnAddMat
            // 
            this.btnAddMat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddMat.Location = new System.Drawing.Point(873, 181);
            this.btnAddMat.Name = "btnAddMat";
            this.btnAddMat.Size = new System.Drawing.Size(104, 31);
            this.btnAddMat.TabIndex = 98;
            this.btnAddMat.Text = "A&dd Material";
            this.btnAddMat.UseVisualStyleBackColor = false;
            this.btnAddMat.Click += new System.EventHandler(this.mAddMat_Click);
            // 
            // btnDelLine
            // 
            this.btnDelLine.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelLine.Location = new System.Drawing.Point(873, 303);
            this.btnDelLine.Name = "btnDelLine";
            this.btnDelLine.Size = new System.Drawing.Size(104, 31);
            this.btnDelLine.TabIndex = 97;
            this.btnDelLine.Text = "&Delete Row";
            this.btnDelLine.UseVisualStyleBackColor = false;
            this.btnDelLine.Click += new System.EventHandler(this.bDelLine_Click);
            // 
            // btnAddLine
            // 
            this.btnAddLine.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddLine.Location = new System.Drawing.Point(873, 144);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(104, 31);
            this.btnAddLine.TabIndex = 96;
            this.btnAddLine.Text = "&Add Row";
            this.btnAddLine.UseVisualStyleBackColor = false;
            this.btnAddLine.Click += new System.EventHandler(this.bAddLine_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(873, 340);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 31);
            this.btnSave.TabIndex = 94;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDel.Location = new System.Drawing.Point(873, 107);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(104, 31);
            this.btnDel.TabIndex = 93;
            this.btnDel.Text = "&Delete Analysis";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // pAddItem
            // 
            this.pAddItem.Controls.Add(this.dgItems);
            this.pAddItem.Controls.Add(this.btnCancelItem);
            this.pAddItem.Controls.Add(this.btnSaveItem);
            this.pAddItem.Controls.Add(this.label4);
            this.pAddItem.Location = new System.Drawing.Point(13, 35);
            this.pAddItem.Margin = new System.Windows.Forms.Padding(4);
            this.pAddItem.Name = "pAddItem";
            this.pAddItem.Size = new System.Drawing.Size(910, 555);
            this.pAddItem.TabIndex = 27;
            // 
            // dgItems
            // 
            this.dgItems.AllowUserToAddRows = false;
            this.dgItems.AllowUserToDeleteRows = false;
            this.dgItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItems.Location = new System.Drawing.Point(5, 72);
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.Size = new System.Drawing.Size(899, 469);
            this.dgItems.TabIndex = 25;
            // 
            // btnCancelItem
            // 
            this.btnCancelItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelItem.Location = new System.Drawing.Point(81, 36);
            this.btnCancelItem.Name = "btnCancelItem";
            this.btnCancelItem.Size = new System.Drawing.Size(66, 30);
            this.btnCancelItem.TabIndex = 23;
            this.btnCancelItem.Text = "Cancel";
            this.btnCancelItem.UseVisualStyleBackColor = true;
            this.btnCancelItem.Click += new System.EventHandler(this.btnCancelItem_Click);
            // 
            // btnSaveItem
            // 
            this.btnSaveItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveItem.Location = new System.Drawing.Point(6, 36);
            this.btnSaveItem.Name = "btnSaveItem";
            this.btnSaveItem.Size = new System.Drawing.Size(66, 30);
            this.btnSaveItem.TabIndex = 22;
            this.btnSaveItem.Text = "Select";
            this.btnSaveItem.UseVisualStyleBackColor = true;
            this.btnSaveItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.DarkGray;
            this.label4.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(1, 3);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(817, 28);
            this.label4.TabIndex = 9;
            this.label4.Text = "Add Item";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(191, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "NAUnit";
            // 
            // txtNAUnit
            // 
            this.txtNAUnit.BackColor = System.Drawing.Color.White;
            this.txtNAUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNAUnit.ForeColor = System.Drawing.Color.Black;
            this.txtNAUnit.Location = new System.Drawing.Point(242, 7);
            this.txtNAUnit.Name = "txtNAUnit";
            this.txtNAUnit.Size = new System.Drawing.Size(73, 21);
            this.txtNAUnit.TabIndex = 26;
            this.txtNAUnit.Text = "1";
            this.txtNAUnit.TextChanged += new System.EventHandler(this.txtNAUnit_TextChanged);
            this.txtNAUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNAUnit_KeyPress);
            // 
            // txtMatID
            // 
            this.txtMatID.BackColor = System.Drawing.Color.White;
            this.txtMatID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMatID.Enabled = false;
            this.txtMatID.ForeColor = System.Drawing.Color.Black;
            this.txtMatID.Location = new System.Drawing.Point(79, 6);
            this.txtMatID.Name = "txtMatID";
            this.txtMatID.Size = new System.Drawing.Size(112, 21);
            this.txtMatID.TabIndex = 28;
            this.txtMatID.Leave += new System.EventHandler(this.txtMatID_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(4, 4);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 29;
            this.label6.Text = "Item Code";
            // 
            // txtLevel
            // 
            this.txtLevel.BackColor = System.Drawing.Color.White;
            this.txtLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLevel.ForeColor = System.Drawing.Color.Black;
            this.txtLevel.Location = new System.Drawing.Point(388, 6);
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.Size = new System.Drawing.Size(73, 21);
            this.txtLevel.TabIndex = 33;
            this.txtLevel.Text = "1";
            this.txtLevel.TextChanged += new System.EventHandler(this.txtLevel_TextChanged);
            this.txtLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNAUnit_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(322, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "Level No.";
            // 
            // dgHier
            // 
            this.dgHier.AllowUserToAddRows = false;
            this.dgHier.AllowUserToDeleteRows = false;
            this.dgHier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHier.Location = new System.Drawing.Point(0, 33);
            this.dgHier.Name = "dgHier";
            this.dgHier.ReadOnly = true;
            this.dgHier.Size = new System.Drawing.Size(867, 78);
            this.dgHier.TabIndex = 34;
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Location = new System.Drawing.Point(873, 33);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(104, 31);
            this.btnNew.TabIndex = 92;
            this.btnNew.Text = "&New";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.bNew_Click);
            // 
            // pnlSimilar
            // 
            this.pnlSimilar.Controls.Add(this.label8);
            this.pnlSimilar.Controls.Add(this.cbSimilarItem);
            this.pnlSimilar.Controls.Add(this.btnSimilarCancel);
            this.pnlSimilar.Controls.Add(this.btnSimilarOK);
            this.pnlSimilar.Controls.Add(this.label3);
            this.pnlSimilar.Location = new System.Drawing.Point(25, 31);
            this.pnlSimilar.Margin = new System.Windows.Forms.Padding(4);
            this.pnlSimilar.Name = "pnlSimilar";
            this.pnlSimilar.Size = new System.Drawing.Size(925, 134);
            this.pnlSimilar.TabIndex = 100;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(52, 37);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Item Code";
            // 
            // cbSimilarItem
            // 
            this.cbSimilarItem.BackColor = System.Drawing.Color.White;
            this.cbSimilarItem.DisplayMember = "ItemID";
            this.cbSimilarItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSimilarItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSimilarItem.ForeColor = System.Drawing.Color.Black;
            this.cbSimilarItem.FormattingEnabled = true;
            this.cbSimilarItem.Location = new System.Drawing.Point(137, 37);
            this.cbSimilarItem.Name = "cbSimilarItem";
            this.cbSimilarItem.Size = new System.Drawing.Size(186, 21);
            this.cbSimilarItem.TabIndex = 24;
            this.cbSimilarItem.ValueMember = "ItemID";
            // 
            // btnSimilarCancel
            // 
            this.btnSimilarCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSimilarCancel.Location = new System.Drawing.Point(409, 37);
            this.btnSimilarCancel.Name = "btnSimilarCancel";
            this.btnSimilarCancel.Size = new System.Drawing.Size(66, 30);
            this.btnSimilarCancel.TabIndex = 23;
            this.btnSimilarCancel.Text = "Cancel";
            this.btnSimilarCancel.UseVisualStyleBackColor = true;
            this.btnSimilarCancel.Click += new System.EventHandler(this.btnSimilarCancel_Click);
            // 
            // btnSimilarOK
            // 
            this.btnSimilarOK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSimilarOK.Location = new System.Drawing.Point(334, 37);
            this.btnSimilarOK.Name = "btnSimilarOK";
            this.btnSimilarOK.Size = new System.Drawing.Size(66, 30);
            this.btnSimilarOK.TabIndex = 22;
            this.btnSimilarOK.Text = "Select";
            this.btnSimilarOK.UseVisualStyleBackColor = true;
            this.btnSimilarOK.Click += new System.EventHandler(this.btnSimilarOK_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.DarkGray;
            this.label3.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1, 3);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(817, 28);
            this.label3.TabIndex = 9;
            this.label3.Text = "Copy from similar Item";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlAnal
            // 
            this.pnlAnal.Controls.Add(this.btnOffSetNos);
            this.pnlAnal.Controls.Add(this.txtPrice);
            this.pnlAnal.Controls.Add(this.label10);
            this.pnlAnal.Controls.Add(this.btnAddSubAnal);
            this.pnlAnal.Controls.Add(this.button1);
            this.pnlAnal.Controls.Add(this.btnPrint);
            this.pnlAnal.Controls.Add(this.btnClose);
            this.pnlAnal.Controls.Add(this.lblSRItem);
            this.pnlAnal.Controls.Add(this.txtLevel);
            this.pnlAnal.Controls.Add(this.btnAddItem);
            this.pnlAnal.Controls.Add(this.label6);
            this.pnlAnal.Controls.Add(this.btnNew1);
            this.pnlAnal.Controls.Add(this.label1);
            this.pnlAnal.Controls.Add(this.btnNew);
            this.pnlAnal.Controls.Add(this.btnAddMat);
            this.pnlAnal.Controls.Add(this.txtMatID);
            this.pnlAnal.Controls.Add(this.txtNAUnit);
            this.pnlAnal.Controls.Add(this.btnDelLine);
            this.pnlAnal.Controls.Add(this.label7);
            this.pnlAnal.Controls.Add(this.btnAddLine);
            this.pnlAnal.Controls.Add(this.dgHier);
            this.pnlAnal.Controls.Add(this.dataGridView1);
            this.pnlAnal.Controls.Add(this.btnSave);
            this.pnlAnal.Controls.Add(this.btnDel);
            this.pnlAnal.Location = new System.Drawing.Point(0, 38);
            this.pnlAnal.Name = "pnlAnal";
            this.pnlAnal.Size = new System.Drawing.Size(982, 611);
            this.pnlAnal.TabIndex = 101;
            // 
            // btnOffSetNos
            // 
            this.btnOffSetNos.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOffSetNos.Location = new System.Drawing.Point(873, 453);
            this.btnOffSetNos.Name = "btnOffSetNos";
            this.btnOffSetNos.Size = new System.Drawing.Size(104, 31);
            this.btnOffSetNos.TabIndex = 108;
            this.btnOffSetNos.Text = "Offset No List";
            this.btnOffSetNos.UseVisualStyleBackColor = false;
            this.btnOffSetNos.Click += new System.EventHandler(this.btnOffSetNos_Click);
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.White;
            this.txtPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrice.ForeColor = System.Drawing.Color.Black;
            this.txtPrice.Location = new System.Drawing.Point(556, 5);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(95, 21);
            this.txtPrice.TabIndex = 107;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(467, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 13);
            this.label10.TabIndex = 106;
            this.label10.Text = "Price(Master)";
            // 
            // btnAddSubAnal
            // 
            this.btnAddSubAnal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSubAnal.Location = new System.Drawing.Point(873, 255);
            this.btnAddSubAnal.Name = "btnAddSubAnal";
            this.btnAddSubAnal.Size = new System.Drawing.Size(104, 31);
            this.btnAddSubAnal.TabIndex = 105;
            this.btnAddSubAnal.Text = "A&dd S  u  b  -Anal";
            this.btnAddSubAnal.UseVisualStyleBackColor = false;
            this.btnAddSubAnal.Visible = false;
            this.btnAddSubAnal.Click += new System.EventHandler(this.btnAddSubAnal_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(873, 379);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 31);
            this.button1.TabIndex = 104;
            this.button1.Text = "Print Displayed";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.bPrintSel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(873, 416);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(104, 31);
            this.btnPrint.TabIndex = 103;
            this.btnPrint.Text = "Print All";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.bPrintAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(873, 496);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 42);
            this.btnClose.TabIndex = 102;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.bBack_Click);
            // 
            // lblSRItem
            // 
            this.lblSRItem.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSRItem.ForeColor = System.Drawing.Color.Red;
            this.lblSRItem.Location = new System.Drawing.Point(658, 0);
            this.lblSRItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSRItem.Name = "lblSRItem";
            this.lblSRItem.Size = new System.Drawing.Size(259, 27);
            this.lblSRItem.TabIndex = 101;
            this.lblSRItem.Text = "No Modification for SR Item";
            this.lblSRItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSRItem.Visible = false;
            // 
            // frmAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(982, 672);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pnlAnal);
            this.Controls.Add(this.pAddItem);
            this.Controls.Add(this.pnlAddMat);
            this.Controls.Add(this.pnlSimilar);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmAnalysis";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmAnalysis_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAnalysis_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlAddMat.ResumeLayout(false);
            this.pnlAddMat.PerformLayout();
            this.pAddItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHier)).EndInit();
            this.pnlSimilar.ResumeLayout(false);
            this.pnlSimilar.PerformLayout();
            this.pnlAnal.ResumeLayout(false);
            this.pnlAnal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bBack;
        private System.Windows.Forms.ToolStripButton bNew;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripButton bSave;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripButton bAddLine;
        private System.Windows.Forms.ToolStripButton mAddMat;
        private System.Windows.Forms.Panel pnlAddMat;
        private System.Windows.Forms.Button bOkMat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbMat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCancelMat;
        private System.Windows.Forms.RadioButton rMachinery;
        private System.Windows.Forms.RadioButton rCarriage;
        private System.Windows.Forms.RadioButton rLabour;
        private System.Windows.Forms.RadioButton rMaterials;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNAUnit;
        private System.Windows.Forms.ToolStripButton mAddItem;
        private System.Windows.Forms.Panel pAddItem;
        private System.Windows.Forms.Button btnCancelItem;
        private System.Windows.Forms.Button btnSaveItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgItems;
        private System.Windows.Forms.TextBox txtMatID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtLevel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton bDelLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DataGridView dgHier;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.Button btnAddMat;
        private System.Windows.Forms.Button btnDelLine;
        private System.Windows.Forms.Button btnAddLine;
        private System.Windows.Forms.ToolStripButton bNew1;
        private System.Windows.Forms.Panel pnlSimilar;
        private System.Windows.Forms.ComboBox cbSimilarItem;
        private System.Windows.Forms.Button btnSimilarCancel;
        private System.Windows.Forms.Button btnSimilarOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnNew1;
        private System.Windows.Forms.Panel pnlAnal;
        private System.Windows.Forms.Label lblSRItem;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ToolStripButton bPrintAll;
        private System.Windows.Forms.ToolStripButton bPrintSel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rAll;
        private System.Windows.Forms.Button btnAddSubAnal;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnOffSetNos;
    }
}

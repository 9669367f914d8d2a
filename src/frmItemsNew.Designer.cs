namespace Esta12
{
    partial class frmItemsNew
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
            this.bOpen = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bFind = new System.Windows.Forms.ToolStripButton();
            this.bPrint = new System.Windows.Forms.ToolStripButton();
            this.bAnalysis = new System.Windows.Forms.ToolStripButton();
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.bCancel = new System.Windows.Forms.ToolStripButton();
            this.bVideo = new System.Windows.Forms.ToolStripButton();
            this.bBack = new System.Windows.Forms.ToolStripButton();
            this.pnlNew = new System.Windows.Forms.Panel();
            this.chkDerived = new System.Windows.Forms.CheckBox();
            this.rItem = new System.Windows.Forms.RadioButton();
            this.gLead1 = new System.Windows.Forms.GroupBox();
            this.txt21km = new System.Windows.Forms.TextBox();
            this.txt20km = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txt10km = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.chkItem = new System.Windows.Forms.CheckBox();
            this.txt5km = new System.Windows.Forms.TextBox();
            this.cbAnalysis = new System.Windows.Forms.CheckBox();
            this.txt4km = new System.Windows.Forms.TextBox();
            this.txt3km = new System.Windows.Forms.TextBox();
            this.txt1km = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txt2km = new System.Windows.Forms.TextBox();
            this.rMainSub = new System.Windows.Forms.RadioButton();
            this.gLead2 = new System.Windows.Forms.GroupBox();
            this.txt51km = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt50km = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.rMainItem = new System.Windows.Forms.RadioButton();
            this.gbLeadUnit = new System.Windows.Forms.GroupBox();
            this.txtLeadUnit = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbCType = new System.Windows.Forms.GroupBox();
            this.cmbLead = new System.Windows.Forms.ComboBox();
            this.lblCarrHead = new System.Windows.Forms.Label();
            this.gb0 = new System.Windows.Forms.GroupBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtEUnit = new System.Windows.Forms.TextBox();
            this.txtNUnit = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtItemId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSubHead = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.gbCement = new System.Windows.Forms.GroupBox();
            this.txtBitumen = new System.Windows.Forms.TextBox();
            this.txtCement = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtWCement = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbSHead = new System.Windows.Forms.ComboBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btAnalysis = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlPrint = new System.Windows.Forms.Panel();
            this.cbNSOnly = new System.Windows.Forms.CheckBox();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.btnCancelPrint = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbIDTo = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbIDFrom = new System.Windows.Forms.ComboBox();
            this.btnRep = new System.Windows.Forms.Button();
            this.pFind = new System.Windows.Forms.Panel();
            this.cbStart = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.rDesc = new System.Windows.Forms.RadioButton();
            this.rID = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnGorI4to5 = new System.Windows.Forms.Button();
            this.cbNS = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.pnlNew.SuspendLayout();
            this.gLead1.SuspendLayout();
            this.gLead2.SuspendLayout();
            this.gbLeadUnit.SuspendLayout();
            this.gbCType.SuspendLayout();
            this.gb0.SuspendLayout();
            this.gbCement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlPrint.SuspendLayout();
            this.pFind.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNew,
            this.bOpen,
            this.bDelete,
            this.bFind,
            this.bPrint,
            this.bAnalysis,
            this.bSave,
            this.bCancel,
            this.bVideo,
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
            // bOpen
            // 
            this.bOpen.Image = global::Esta12.Properties.Resources.Edit1;
            this.bOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bOpen.Name = "bOpen";
            this.bOpen.Size = new System.Drawing.Size(52, 24);
            this.bOpen.Text = "Edit";
            this.bOpen.Click += new System.EventHandler(this.bOpen_Click);
            // 
            // bDelete
            // 
            this.bDelete.Image = global::Esta12.Properties.Resources.del;
            this.bDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(68, 24);
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bFind
            // 
            this.bFind.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bFind.Image = global::Esta12.Properties.Resources.find;
            this.bFind.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bFind.Name = "bFind";
            this.bFind.Size = new System.Drawing.Size(54, 24);
            this.bFind.Text = "Find";
            this.bFind.Click += new System.EventHandler(this.bFind_Click);
            // 
            // bPrint
            // 
            this.bPrint.Image = global::Esta12.Properties.Resources.pr;
            this.bPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(69, 24);
            this.bPrint.Text = "Report";
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bAnalysis
            // 
            this.bAnalysis.Image = global::Esta12.Properties.Resources.anal;
            this.bAnalysis.Name = "bAnalysis";
            this.bAnalysis.Size = new System.Drawing.Size(74, 20);
            this.bAnalysis.Text = "Analysis";
            this.bAnalysis.Click += new System.EventHandler(this.bAnalysis_Click);
            // 
            // bSave
            // 
            this.bSave.Enabled = false;
            this.bSave.Image = global::Esta12.Properties.Resources.nSave;
            this.bSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(60, 24);
            this.bSave.Text = "Save";
            this.bSave.Visible = false;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bCancel
            // 
            this.bCancel.Image = global::Esta12.Properties.Resources.ncancel;
            this.bCancel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(70, 24);
            this.bCancel.Text = "Cancel";
            this.bCancel.Visible = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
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
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // pnlNew
            // 
            this.pnlNew.Controls.Add(this.chkDerived);
            this.pnlNew.Controls.Add(this.rItem);
            this.pnlNew.Controls.Add(this.gLead1);
            this.pnlNew.Controls.Add(this.rMainSub);
            this.pnlNew.Controls.Add(this.gLead2);
            this.pnlNew.Controls.Add(this.rMainItem);
            this.pnlNew.Controls.Add(this.gbLeadUnit);
            this.pnlNew.Controls.Add(this.gbCType);
            this.pnlNew.Controls.Add(this.gb0);
            this.pnlNew.Controls.Add(this.txtItemId);
            this.pnlNew.Controls.Add(this.label1);
            this.pnlNew.Controls.Add(this.label5);
            this.pnlNew.Controls.Add(this.txtSubHead);
            this.pnlNew.Controls.Add(this.label8);
            this.pnlNew.Controls.Add(this.gbCement);
            this.pnlNew.Enabled = false;
            this.pnlNew.Location = new System.Drawing.Point(2, 31);
            this.pnlNew.Margin = new System.Windows.Forms.Padding(4);
            this.pnlNew.Name = "pnlNew";
            this.pnlNew.Size = new System.Drawing.Size(469, 619);
            this.pnlNew.TabIndex = 5;
            // 
            // chkDerived
            // 
            this.chkDerived.AutoSize = true;
            this.chkDerived.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDerived.Location = new System.Drawing.Point(231, 445);
            this.chkDerived.Name = "chkDerived";
            this.chkDerived.Size = new System.Drawing.Size(102, 17);
            this.chkDerived.TabIndex = 46;
            this.chkDerived.TabStop = false;
            this.chkDerived.Text = "Derived Item";
            this.chkDerived.UseVisualStyleBackColor = true;
            this.chkDerived.CheckedChanged += new System.EventHandler(this.txtItemId_TextChanged);
            // 
            // rItem
            // 
            this.rItem.AutoSize = true;
            this.rItem.Location = new System.Drawing.Point(382, 69);
            this.rItem.Name = "rItem";
            this.rItem.Size = new System.Drawing.Size(52, 17);
            this.rItem.TabIndex = 3;
            this.rItem.Text = "Item";
            this.rItem.UseVisualStyleBackColor = true;
            this.rItem.Click += new System.EventHandler(this.rItem_Click);
            // 
            // gLead1
            // 
            this.gLead1.Controls.Add(this.txt21km);
            this.gLead1.Controls.Add(this.txt20km);
            this.gLead1.Controls.Add(this.label20);
            this.gLead1.Controls.Add(this.label19);
            this.gLead1.Controls.Add(this.txt10km);
            this.gLead1.Controls.Add(this.label18);
            this.gLead1.Controls.Add(this.chkItem);
            this.gLead1.Controls.Add(this.txt5km);
            this.gLead1.Controls.Add(this.cbAnalysis);
            this.gLead1.Controls.Add(this.txt4km);
            this.gLead1.Controls.Add(this.txt3km);
            this.gLead1.Controls.Add(this.txt1km);
            this.gLead1.Controls.Add(this.label17);
            this.gLead1.Controls.Add(this.label16);
            this.gLead1.Controls.Add(this.label15);
            this.gLead1.Controls.Add(this.label14);
            this.gLead1.Controls.Add(this.label13);
            this.gLead1.Controls.Add(this.txt2km);
            this.gLead1.Location = new System.Drawing.Point(4, 503);
            this.gLead1.Name = "gLead1";
            this.gLead1.Size = new System.Drawing.Size(460, 107);
            this.gLead1.TabIndex = 34;
            this.gLead1.TabStop = false;
            this.gLead1.Text = "Lead";
            this.gLead1.Visible = false;
            // 
            // txt21km
            // 
            this.txt21km.Location = new System.Drawing.Point(372, 46);
            this.txt21km.Name = "txt21km";
            this.txt21km.Size = new System.Drawing.Size(82, 21);
            this.txt21km.TabIndex = 15;
            this.txt21km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt21km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt21km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt21km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // txt20km
            // 
            this.txt20km.Location = new System.Drawing.Point(372, 19);
            this.txt20km.Name = "txt20km";
            this.txt20km.Size = new System.Drawing.Size(82, 21);
            this.txt20km.TabIndex = 14;
            this.txt20km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt20km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt20km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt20km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(286, 46);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(79, 13);
            this.label20.TabIndex = 30;
            this.label20.Text = "Above 20km";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(289, 22);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(58, 13);
            this.label19.TabIndex = 29;
            this.label19.Text = "11-20km";
            // 
            // txt10km
            // 
            this.txt10km.Location = new System.Drawing.Point(186, 77);
            this.txt10km.Name = "txt10km";
            this.txt10km.Size = new System.Drawing.Size(82, 21);
            this.txt10km.TabIndex = 13;
            this.txt10km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt10km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt10km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt10km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(128, 80);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(51, 13);
            this.label18.TabIndex = 27;
            this.label18.Text = "6-10km";
            // 
            // chkItem
            // 
            this.chkItem.AutoSize = true;
            this.chkItem.Enabled = false;
            this.chkItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkItem.Location = new System.Drawing.Point(318, 79);
            this.chkItem.Name = "chkItem";
            this.chkItem.Size = new System.Drawing.Size(53, 17);
            this.chkItem.TabIndex = 19;
            this.chkItem.TabStop = false;
            this.chkItem.Text = "Item";
            this.chkItem.UseVisualStyleBackColor = true;
            this.chkItem.Visible = false;
            // 
            // txt5km
            // 
            this.txt5km.Location = new System.Drawing.Point(185, 52);
            this.txt5km.Name = "txt5km";
            this.txt5km.Size = new System.Drawing.Size(82, 21);
            this.txt5km.TabIndex = 12;
            this.txt5km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt5km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt5km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt5km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // cbAnalysis
            // 
            this.cbAnalysis.AutoSize = true;
            this.cbAnalysis.Enabled = false;
            this.cbAnalysis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAnalysis.Location = new System.Drawing.Point(377, 79);
            this.cbAnalysis.Name = "cbAnalysis";
            this.cbAnalysis.Size = new System.Drawing.Size(77, 17);
            this.cbAnalysis.TabIndex = 43;
            this.cbAnalysis.TabStop = false;
            this.cbAnalysis.Text = "Analysis ";
            this.cbAnalysis.UseVisualStyleBackColor = true;
            this.cbAnalysis.Visible = false;
            // 
            // txt4km
            // 
            this.txt4km.Location = new System.Drawing.Point(185, 25);
            this.txt4km.Name = "txt4km";
            this.txt4km.Size = new System.Drawing.Size(82, 21);
            this.txt4km.TabIndex = 11;
            this.txt4km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt4km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt4km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt4km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // txt3km
            // 
            this.txt3km.Location = new System.Drawing.Point(42, 74);
            this.txt3km.Name = "txt3km";
            this.txt3km.Size = new System.Drawing.Size(82, 21);
            this.txt3km.TabIndex = 10;
            this.txt3km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt3km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt3km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt3km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // txt1km
            // 
            this.txt1km.Location = new System.Drawing.Point(42, 23);
            this.txt1km.Name = "txt1km";
            this.txt1km.Size = new System.Drawing.Size(82, 21);
            this.txt1km.TabIndex = 8;
            this.txt1km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt1km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt1km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt1km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(147, 52);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 13);
            this.label17.TabIndex = 21;
            this.label17.Text = "5km";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(146, 26);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 13);
            this.label16.TabIndex = 20;
            this.label16.Text = "4km";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(9, 77);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 13);
            this.label15.TabIndex = 19;
            this.label15.Text = "3km";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(8, 50);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "2km";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(7, 23);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 13);
            this.label13.TabIndex = 17;
            this.label13.Text = "1km";
            // 
            // txt2km
            // 
            this.txt2km.Location = new System.Drawing.Point(42, 47);
            this.txt2km.Name = "txt2km";
            this.txt2km.Size = new System.Drawing.Size(82, 21);
            this.txt2km.TabIndex = 9;
            this.txt2km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt2km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt2km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt2km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // rMainSub
            // 
            this.rMainSub.AutoSize = true;
            this.rMainSub.Location = new System.Drawing.Point(382, 48);
            this.rMainSub.Name = "rMainSub";
            this.rMainSub.Size = new System.Drawing.Size(77, 17);
            this.rMainSub.TabIndex = 2;
            this.rMainSub.Text = "Main Sub";
            this.rMainSub.UseVisualStyleBackColor = true;
            this.rMainSub.Click += new System.EventHandler(this.rMainSub_Click);
            // 
            // gLead2
            // 
            this.gLead2.Controls.Add(this.txt51km);
            this.gLead2.Controls.Add(this.label22);
            this.gLead2.Controls.Add(this.txt50km);
            this.gLead2.Controls.Add(this.label21);
            this.gLead2.Location = new System.Drawing.Point(8, 503);
            this.gLead2.Name = "gLead2";
            this.gLead2.Size = new System.Drawing.Size(461, 86);
            this.gLead2.TabIndex = 35;
            this.gLead2.TabStop = false;
            this.gLead2.Text = "Lead";
            this.gLead2.Visible = false;
            // 
            // txt51km
            // 
            this.txt51km.Location = new System.Drawing.Point(235, 56);
            this.txt51km.Name = "txt51km";
            this.txt51km.Size = new System.Drawing.Size(81, 21);
            this.txt51km.TabIndex = 17;
            this.txt51km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt51km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt51km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt51km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(9, 56);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(211, 13);
            this.label22.TabIndex = 31;
            this.label22.Text = "For every addl. 50m or part thereof";
            // 
            // txt50km
            // 
            this.txt50km.Location = new System.Drawing.Point(235, 27);
            this.txt50km.Name = "txt50km";
            this.txt50km.Size = new System.Drawing.Size(82, 21);
            this.txt50km.TabIndex = 16;
            this.txt50km.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt50km.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txt50km.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txt50km.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(7, 27);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 13);
            this.label21.TabIndex = 29;
            this.label21.Text = "For first 50m";
            // 
            // rMainItem
            // 
            this.rMainItem.AutoSize = true;
            this.rMainItem.Location = new System.Drawing.Point(382, 28);
            this.rMainItem.Name = "rMainItem";
            this.rMainItem.Size = new System.Drawing.Size(82, 17);
            this.rMainItem.TabIndex = 1;
            this.rMainItem.Text = "Main Item";
            this.rMainItem.UseVisualStyleBackColor = true;
            this.rMainItem.Click += new System.EventHandler(this.rMainItem_Click);
            // 
            // gbLeadUnit
            // 
            this.gbLeadUnit.Controls.Add(this.txtLeadUnit);
            this.gbLeadUnit.Controls.Add(this.label6);
            this.gbLeadUnit.Location = new System.Drawing.Point(231, 463);
            this.gbLeadUnit.Name = "gbLeadUnit";
            this.gbLeadUnit.Size = new System.Drawing.Size(184, 37);
            this.gbLeadUnit.TabIndex = 45;
            this.gbLeadUnit.TabStop = false;
            this.gbLeadUnit.Visible = false;
            // 
            // txtLeadUnit
            // 
            this.txtLeadUnit.Location = new System.Drawing.Point(75, 9);
            this.txtLeadUnit.Name = "txtLeadUnit";
            this.txtLeadUnit.Size = new System.Drawing.Size(103, 21);
            this.txtLeadUnit.TabIndex = 7;
            this.txtLeadUnit.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(1, 12);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 39;
            this.label6.Text = "Lead Unit";
            // 
            // gbCType
            // 
            this.gbCType.Controls.Add(this.cmbLead);
            this.gbCType.Controls.Add(this.lblCarrHead);
            this.gbCType.Location = new System.Drawing.Point(4, 460);
            this.gbCType.Name = "gbCType";
            this.gbCType.Size = new System.Drawing.Size(221, 37);
            this.gbCType.TabIndex = 5;
            this.gbCType.TabStop = false;
            this.gbCType.Visible = false;
            // 
            // cmbLead
            // 
            this.cmbLead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLead.FormattingEnabled = true;
            this.cmbLead.Items.AddRange(new object[] {
            "None",
            "Mechanical\t",
            "Manual"});
            this.cmbLead.Location = new System.Drawing.Point(102, 12);
            this.cmbLead.Name = "cmbLead";
            this.cmbLead.Size = new System.Drawing.Size(88, 21);
            this.cmbLead.TabIndex = 6;
            this.cmbLead.SelectedIndexChanged += new System.EventHandler(this.cmbLead_SelectedIndexChanged);
            // 
            // lblCarrHead
            // 
            this.lblCarrHead.AutoSize = true;
            this.lblCarrHead.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarrHead.Location = new System.Drawing.Point(6, 12);
            this.lblCarrHead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCarrHead.Name = "lblCarrHead";
            this.lblCarrHead.Size = new System.Drawing.Size(89, 13);
            this.lblCarrHead.TabIndex = 33;
            this.lblCarrHead.Text = "Carriage Type";
            // 
            // gb0
            // 
            this.gb0.Controls.Add(this.txtRate);
            this.gb0.Controls.Add(this.txtEUnit);
            this.gb0.Controls.Add(this.txtNUnit);
            this.gb0.Controls.Add(this.label7);
            this.gb0.Controls.Add(this.label4);
            this.gb0.Controls.Add(this.label3);
            this.gb0.Location = new System.Drawing.Point(3, 343);
            this.gb0.Name = "gb0";
            this.gb0.Size = new System.Drawing.Size(220, 95);
            this.gb0.TabIndex = 2;
            this.gb0.TabStop = false;
            this.gb0.Visible = false;
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(48, 68);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(155, 21);
            this.txtRate.TabIndex = 5;
            this.txtRate.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txtRate.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // txtEUnit
            // 
            this.txtEUnit.Location = new System.Drawing.Point(48, 11);
            this.txtEUnit.Name = "txtEUnit";
            this.txtEUnit.Size = new System.Drawing.Size(155, 21);
            this.txtEUnit.TabIndex = 3;
            this.txtEUnit.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            // 
            // txtNUnit
            // 
            this.txtNUnit.Location = new System.Drawing.Point(48, 37);
            this.txtNUnit.Name = "txtNUnit";
            this.txtNUnit.Size = new System.Drawing.Size(155, 21);
            this.txtNUnit.TabIndex = 4;
            this.txtNUnit.Text = "1";
            this.txtNUnit.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txtNUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txtNUnit.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(1, 69);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 37;
            this.label7.Text = "Rate";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(1, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Unit";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1, 41);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 34;
            this.label3.Text = "NUnit";
            // 
            // txtItemId
            // 
            this.txtItemId.Enabled = false;
            this.txtItemId.Location = new System.Drawing.Point(76, 41);
            this.txtItemId.Name = "txtItemId";
            this.txtItemId.Size = new System.Drawing.Size(137, 21);
            this.txtItemId.TabIndex = 0;
            this.txtItemId.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 41);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Item No";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.DarkGray;
            this.label5.Font = new System.Drawing.Font("Verdana", 12F);
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(463, 23);
            this.label5.TabIndex = 9;
            this.label5.Text = "Item Details";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtSubHead
            // 
            this.txtSubHead.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubHead.Location = new System.Drawing.Point(4, 92);
            this.txtSubHead.Margin = new System.Windows.Forms.Padding(4);
            this.txtSubHead.Multiline = true;
            this.txtSubHead.Name = "txtSubHead";
            this.txtSubHead.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSubHead.Size = new System.Drawing.Size(462, 244);
            this.txtSubHead.TabIndex = 1;
            this.txtSubHead.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(4, 73);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Description";
            // 
            // gbCement
            // 
            this.gbCement.Controls.Add(this.txtBitumen);
            this.gbCement.Controls.Add(this.txtCement);
            this.gbCement.Controls.Add(this.label11);
            this.gbCement.Controls.Add(this.label9);
            this.gbCement.Controls.Add(this.txtWCement);
            this.gbCement.Controls.Add(this.label10);
            this.gbCement.Location = new System.Drawing.Point(231, 344);
            this.gbCement.Name = "gbCement";
            this.gbCement.Size = new System.Drawing.Size(184, 95);
            this.gbCement.TabIndex = 40;
            this.gbCement.TabStop = false;
            this.gbCement.Visible = false;
            // 
            // txtBitumen
            // 
            this.txtBitumen.Location = new System.Drawing.Point(75, 64);
            this.txtBitumen.Name = "txtBitumen";
            this.txtBitumen.Size = new System.Drawing.Size(103, 21);
            this.txtBitumen.TabIndex = 7;
            this.txtBitumen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBitumen.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txtBitumen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txtBitumen.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // txtCement
            // 
            this.txtCement.Location = new System.Drawing.Point(75, 10);
            this.txtCement.Name = "txtCement";
            this.txtCement.Size = new System.Drawing.Size(103, 21);
            this.txtCement.TabIndex = 4;
            this.txtCement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCement.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txtCement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txtCement.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(1, 64);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 43;
            this.label11.Text = "Bitumen";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(1, 13);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 39;
            this.label9.Text = "Cement";
            // 
            // txtWCement
            // 
            this.txtWCement.Location = new System.Drawing.Point(75, 37);
            this.txtWCement.Name = "txtWCement";
            this.txtWCement.Size = new System.Drawing.Size(103, 21);
            this.txtWCement.TabIndex = 6;
            this.txtWCement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtWCement.TextChanged += new System.EventHandler(this.txtItemId_TextChanged);
            this.txtWCement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNUnit_KeyPress);
            this.txtWCement.Validating += new System.ComponentModel.CancelEventHandler(this.txtNUnit_Validating);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(1, 37);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 41;
            this.label10.Text = "W.Cement";
            // 
            // cbSHead
            // 
            this.cbSHead.DisplayMember = "Descr";
            this.cbSHead.DropDownHeight = 500;
            this.cbSHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSHead.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSHead.FormattingEnabled = true;
            this.cbSHead.IntegralHeight = false;
            this.cbSHead.Location = new System.Drawing.Point(480, 31);
            this.cbSHead.Name = "cbSHead";
            this.cbSHead.Size = new System.Drawing.Size(392, 22);
            this.cbSHead.TabIndex = 22;
            this.cbSHead.TabStop = false;
            this.cbSHead.ValueMember = "ItemId";
            this.cbSHead.SelectedIndexChanged += new System.EventHandler(this.cbSHead_SelectedIndexChanged);
            // 
            // btCancel
            // 
            this.btCancel.Enabled = false;
            this.btCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCancel.Location = new System.Drawing.Point(3, 155);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 31);
            this.btCancel.TabIndex = 96;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(3, 118);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 31);
            this.btnSave.TabIndex = 95;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDel.Location = new System.Drawing.Point(3, 81);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(104, 31);
            this.btnDel.TabIndex = 94;
            this.btnDel.Text = "&Delete";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Location = new System.Drawing.Point(3, 44);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(104, 31);
            this.btnEdit.TabIndex = 93;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.bOpen_Click);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNew.Location = new System.Drawing.Point(3, 7);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(104, 31);
            this.btnNew.TabIndex = 92;
            this.btnNew.Text = "&New";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.bNew_Click);
            // 
            // btAnalysis
            // 
            this.btAnalysis.Enabled = false;
            this.btAnalysis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAnalysis.Location = new System.Drawing.Point(3, 228);
            this.btAnalysis.Name = "btAnalysis";
            this.btAnalysis.Size = new System.Drawing.Size(104, 31);
            this.btAnalysis.TabIndex = 98;
            this.btAnalysis.Text = "&Analysis";
            this.btAnalysis.UseVisualStyleBackColor = false;
            this.btAnalysis.Click += new System.EventHandler(this.bAnalysis_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(480, 60);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(389, 590);
            this.dataGridView1.TabIndex = 99;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DarkSalmon;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(3, 300);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 42);
            this.btnClose.TabIndex = 104;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.bBack_Click);
            // 
            // pnlPrint
            // 
            this.pnlPrint.Controls.Add(this.cbNSOnly);
            this.pnlPrint.Controls.Add(this.cbAll);
            this.pnlPrint.Controls.Add(this.btnCancelPrint);
            this.pnlPrint.Controls.Add(this.btnPrint);
            this.pnlPrint.Controls.Add(this.label2);
            this.pnlPrint.Controls.Add(this.cbIDTo);
            this.pnlPrint.Controls.Add(this.label12);
            this.pnlPrint.Controls.Add(this.cbIDFrom);
            this.pnlPrint.Location = new System.Drawing.Point(6, 30);
            this.pnlPrint.Name = "pnlPrint";
            this.pnlPrint.Size = new System.Drawing.Size(366, 202);
            this.pnlPrint.TabIndex = 106;
            this.pnlPrint.Visible = false;
            // 
            // cbNSOnly
            // 
            this.cbNSOnly.AutoSize = true;
            this.cbNSOnly.Location = new System.Drawing.Point(227, 96);
            this.cbNSOnly.Name = "cbNSOnly";
            this.cbNSOnly.Size = new System.Drawing.Size(131, 17);
            this.cbNSOnly.TabIndex = 23;
            this.cbNSOnly.Text = "Non-schedule only";
            this.cbNSOnly.UseVisualStyleBackColor = true;
            this.cbNSOnly.CheckedChanged += new System.EventHandler(this.cbNSOnly_CheckedChanged);
            // 
            // cbAll
            // 
            this.cbAll.AutoSize = true;
            this.cbAll.Location = new System.Drawing.Point(125, 96);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(79, 17);
            this.cbAll.TabIndex = 22;
            this.cbAll.Text = "Select All";
            this.cbAll.UseVisualStyleBackColor = true;
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            // 
            // btnCancelPrint
            // 
            this.btnCancelPrint.Location = new System.Drawing.Point(235, 128);
            this.btnCancelPrint.Name = "btnCancelPrint";
            this.btnCancelPrint.Size = new System.Drawing.Size(104, 31);
            this.btnCancelPrint.TabIndex = 20;
            this.btnCancelPrint.Text = "Close";
            this.btnCancelPrint.UseVisualStyleBackColor = true;
            this.btnCancelPrint.Click += new System.EventHandler(this.btnCancelPrint_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(125, 128);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(104, 31);
            this.btnPrint.TabIndex = 19;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8F);
            this.label2.Location = new System.Drawing.Point(104, 62);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "to";
            // 
            // cbIDTo
            // 
            this.cbIDTo.DisplayMember = "ItemID";
            this.cbIDTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIDTo.FormattingEnabled = true;
            this.cbIDTo.Location = new System.Drawing.Point(125, 59);
            this.cbIDTo.Name = "cbIDTo";
            this.cbIDTo.Size = new System.Drawing.Size(118, 21);
            this.cbIDTo.TabIndex = 17;
            this.cbIDTo.ValueMember = "SortID";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 8F);
            this.label12.Location = new System.Drawing.Point(39, 30);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Item ID from";
            // 
            // cbIDFrom
            // 
            this.cbIDFrom.DisplayMember = "ItemID";
            this.cbIDFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIDFrom.FormattingEnabled = true;
            this.cbIDFrom.Location = new System.Drawing.Point(125, 27);
            this.cbIDFrom.Name = "cbIDFrom";
            this.cbIDFrom.Size = new System.Drawing.Size(118, 21);
            this.cbIDFrom.TabIndex = 0;
            this.cbIDFrom.ValueMember = "SortID";
            // 
            // btnRep
            // 
            this.btnRep.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRep.Location = new System.Drawing.Point(3, 265);
            this.btnRep.Name = "btnRep";
            this.btnRep.Size = new System.Drawing.Size(104, 31);
            this.btnRep.TabIndex = 107;
            this.btnRep.Text = "Report";
            this.btnRep.UseVisualStyleBackColor = false;
            this.btnRep.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // pFind
            // 
            this.pFind.Controls.Add(this.cbStart);
            this.pFind.Controls.Add(this.btnCancel);
            this.pFind.Controls.Add(this.btnOK);
            this.pFind.Controls.Add(this.textBox1);
            this.pFind.Controls.Add(this.rDesc);
            this.pFind.Controls.Add(this.rID);
            this.pFind.Controls.Add(this.label23);
            this.pFind.Location = new System.Drawing.Point(6, 30);
            this.pFind.Name = "pFind";
            this.pFind.Size = new System.Drawing.Size(688, 139);
            this.pFind.TabIndex = 108;
            this.pFind.Visible = false;
            // 
            // cbStart
            // 
            this.cbStart.AutoSize = true;
            this.cbStart.Checked = true;
            this.cbStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStart.Location = new System.Drawing.Point(163, 105);
            this.cbStart.Name = "cbStart";
            this.cbStart.Size = new System.Drawing.Size(85, 17);
            this.cbStart.TabIndex = 6;
            this.cbStart.Text = "Begin with";
            this.cbStart.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(472, 65);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 31);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(471, 29);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 31);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.ForeColor = System.Drawing.Color.Black;
            this.textBox1.Location = new System.Drawing.Point(163, 68);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(263, 21);
            this.textBox1.TabIndex = 3;
            // 
            // rDesc
            // 
            this.rDesc.AutoSize = true;
            this.rDesc.Location = new System.Drawing.Point(239, 29);
            this.rDesc.Name = "rDesc";
            this.rDesc.Size = new System.Drawing.Size(89, 17);
            this.rDesc.TabIndex = 2;
            this.rDesc.Text = "Description";
            this.rDesc.UseVisualStyleBackColor = true;
            // 
            // rID
            // 
            this.rID.AutoSize = true;
            this.rID.Checked = true;
            this.rID.Location = new System.Drawing.Point(200, 29);
            this.rID.Name = "rID";
            this.rID.Size = new System.Drawing.Size(39, 17);
            this.rID.TabIndex = 1;
            this.rID.TabStop = true;
            this.rID.Text = "ID";
            this.rID.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(165, 29);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(30, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Find";
            // 
            // btnFind
            // 
            this.btnFind.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFind.Location = new System.Drawing.Point(3, 191);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(104, 31);
            this.btnFind.TabIndex = 109;
            this.btnFind.Text = "&Find";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.bFind_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnGorI4to5);
            this.pnlButtons.Controls.Add(this.btnNew);
            this.pnlButtons.Controls.Add(this.btnFind);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnDel);
            this.pnlButtons.Controls.Add(this.btnRep);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btCancel);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Controls.Add(this.btAnalysis);
            this.pnlButtons.Location = new System.Drawing.Point(872, 72);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(110, 578);
            this.pnlButtons.TabIndex = 110;
            // 
            // btnGorI4to5
            // 
            this.btnGorI4to5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGorI4to5.Location = new System.Drawing.Point(3, 386);
            this.btnGorI4to5.Name = "btnGorI4to5";
            this.btnGorI4to5.Size = new System.Drawing.Size(104, 29);
            this.btnGorI4to5.TabIndex = 110;
            this.btnGorI4to5.Text = "4 to 5";
            this.btnGorI4to5.UseVisualStyleBackColor = false;
            this.btnGorI4to5.Click += new System.EventHandler(this.btnGorI4to5_Click);
            // 
            // cbNS
            // 
            this.cbNS.AutoSize = true;
            this.cbNS.Location = new System.Drawing.Point(876, 43);
            this.cbNS.Name = "cbNS";
            this.cbNS.Size = new System.Drawing.Size(80, 17);
            this.cbNS.TabIndex = 112;
            this.cbNS.Text = "N.S. Only";
            this.cbNS.UseVisualStyleBackColor = true;
            this.cbNS.CheckedChanged += new System.EventHandler(this.cbNS_CheckedChanged);
            // 
            // frmItemsNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(982, 653);
            this.ControlBox = false;
            this.Controls.Add(this.cbNS);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.cbSHead);
            this.Controls.Add(this.pnlNew);
            this.Controls.Add(this.pFind);
            this.Controls.Add(this.pnlPrint);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmItemsNew";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmItemsNew_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemsNew_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlNew.ResumeLayout(false);
            this.pnlNew.PerformLayout();
            this.gLead1.ResumeLayout(false);
            this.gLead1.PerformLayout();
            this.gLead2.ResumeLayout(false);
            this.gLead2.PerformLayout();
            this.gbLeadUnit.ResumeLayout(false);
            this.gbLeadUnit.PerformLayout();
            this.gbCType.ResumeLayout(false);
            this.gbCType.PerformLayout();
            this.gb0.ResumeLayout(false);
            this.gb0.PerformLayout();
            this.gbCement.ResumeLayout(false);
            this.gbCement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlPrint.ResumeLayout(false);
            this.pnlPrint.PerformLayout();
            this.pFind.ResumeLayout(false);
            this.pFind.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bBack;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripButton bSave;
        private System.Windows.Forms.ToolStripButton bCancel;
        private System.Windows.Forms.Panel pnlNew;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSubHead;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtItemId;
        private System.Windows.Forms.CheckBox chkItem;
        private System.Windows.Forms.ComboBox cbSHead;
        private System.Windows.Forms.ToolStripButton bAnalysis;
        private System.Windows.Forms.Label lblCarrHead;
        private System.Windows.Forms.ComboBox cmbLead;
        private System.Windows.Forms.GroupBox gLead1;
        private System.Windows.Forms.GroupBox gLead2;
        private System.Windows.Forms.TextBox txt10km;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txt5km;
        private System.Windows.Forms.TextBox txt4km;
        private System.Windows.Forms.TextBox txt3km;
        private System.Windows.Forms.TextBox txt2km;
        private System.Windows.Forms.TextBox txt1km;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt51km;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txt50km;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txt21km;
        private System.Windows.Forms.TextBox txt20km;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox gb0;
        private System.Windows.Forms.TextBox txtBitumen;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtWCement;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCement;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtEUnit;
        private System.Windows.Forms.TextBox txtNUnit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLeadUnit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbCType;
        private System.Windows.Forms.GroupBox gbCement;
        private System.Windows.Forms.RadioButton rItem;
        private System.Windows.Forms.RadioButton rMainSub;
        private System.Windows.Forms.RadioButton rMainItem;
        private System.Windows.Forms.CheckBox cbAnalysis;
        private System.Windows.Forms.ToolStripButton bNew;
        private System.Windows.Forms.ToolStripButton bOpen;
        private System.Windows.Forms.GroupBox gbLeadUnit;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btAnalysis;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ToolStripButton bPrint;
        private System.Windows.Forms.Panel pnlPrint;
        private System.Windows.Forms.Button btnCancelPrint;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbIDTo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbIDFrom;
        private System.Windows.Forms.Button btnRep;
        private System.Windows.Forms.CheckBox cbAll;
        private System.Windows.Forms.Panel pFind;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RadioButton rDesc;
        private System.Windows.Forms.RadioButton rID;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ToolStripButton bFind;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.CheckBox cbNSOnly;
        private System.Windows.Forms.ToolStripButton bVideo;
        private System.Windows.Forms.CheckBox chkDerived;
        private System.Windows.Forms.CheckBox cbNS;
        private System.Windows.Forms.CheckBox cbStart;
        private System.Windows.Forms.Button btnGorI4to5;
    }
}

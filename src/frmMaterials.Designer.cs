namespace Esta12
{
    partial class frmMaterials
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bNew = new System.Windows.Forms.ToolStripButton();
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bAnalysis = new System.Windows.Forms.ToolStripButton();
            this.bPrint = new System.Windows.Forms.ToolStripButton();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.chkNS = new System.Windows.Forms.CheckBox();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.bFind = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMatID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNUnit = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.TextBox();
            this.chkForPurchase = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbFrom = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbTo = new System.Windows.Forms.ComboBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNew,
            this.bSave,
            this.bDelete,
            this.bAnalysis,
            this.bPrint,
            this.bClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            // 
            // bNew
            // 
            this.bNew.Name = "bNew";
            this.bNew.Text = "New";
            this.bNew.Click += new System.EventHandler(this.bNew_Click);
            // 
            // bSave
            // 
            this.bSave.Name = "bSave";
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bDelete
            // 
            this.bDelete.Name = "bDelete";
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bAnalysis
            // 
            this.bAnalysis.Name = "bAnalysis";
            this.bAnalysis.Text = "Analysis";
            this.bAnalysis.Click += new System.EventHandler(this.bAnalysis_Click);
            // 
            // bPrint
            // 
            this.bPrint.Name = "bPrint";
            this.bPrint.Text = "Print";
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bClose
            // 
            this.bClose.Name = "bClose";
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 18);
            this.label1.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] {
            "0 All",
            "1 Machinery",
            "2 Labour",
            "4 Carriage",
            "5 Materials"});
            this.cbType.Location = new System.Drawing.Point(55, 32);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(130, 21);
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.loadGrid);
            // 
            // chkNS
            // 
            this.chkNS.Location = new System.Drawing.Point(200, 32);
            this.chkNS.Name = "chkNS";
            this.chkNS.Size = new System.Drawing.Size(90, 20);
            this.chkNS.Text = "N.S. only";
            this.chkNS.CheckedChanged += new System.EventHandler(this.loadGrid);
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(300, 32);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(150, 20);
            // 
            // bFind
            // 
            this.bFind.Location = new System.Drawing.Point(455, 31);
            this.bFind.Name = "bFind";
            this.bFind.Size = new System.Drawing.Size(60, 23);
            this.bFind.Text = "Find";
            this.bFind.Click += new System.EventHandler(this.bFind_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 60);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(520, 480);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(545, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 18);
            this.label2.Text = "Code";
            // 
            // txtMatID
            // 
            this.txtMatID.Location = new System.Drawing.Point(640, 60);
            this.txtMatID.Name = "txtMatID";
            this.txtMatID.ReadOnly = true;
            this.txtMatID.Size = new System.Drawing.Size(150, 20);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(545, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 18);
            this.label3.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(640, 86);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 20);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(545, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 18);
            this.label4.Text = "Unit";
            // 
            // txtUnit
            // 
            this.txtUnit.Location = new System.Drawing.Point(640, 112);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(100, 20);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(545, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 18);
            this.label5.Text = "Unit no.";
            // 
            // txtNUnit
            // 
            this.txtNUnit.Location = new System.Drawing.Point(640, 138);
            this.txtNUnit.Name = "txtNUnit";
            this.txtNUnit.Size = new System.Drawing.Size(100, 20);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(545, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 18);
            this.label6.Text = "Rate";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(640, 164);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(100, 20);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(545, 192);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 18);
            this.label7.Text = "Type (1-6)";
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(640, 190);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(40, 20);
            // 
            // chkForPurchase
            // 
            this.chkForPurchase.Location = new System.Drawing.Point(640, 216);
            this.chkForPurchase.Name = "chkForPurchase";
            this.chkForPurchase.Size = new System.Drawing.Size(200, 20);
            this.chkForPurchase.Text = "Has its own analysis";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(545, 270);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 18);
            this.label8.Text = "Print from";
            // 
            // cbFrom
            // 
            this.cbFrom.DisplayMember = "MatId";
            this.cbFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrom.Location = new System.Drawing.Point(640, 268);
            this.cbFrom.Name = "cbFrom";
            this.cbFrom.Size = new System.Drawing.Size(100, 21);
            this.cbFrom.ValueMember = "MatId";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(545, 296);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 18);
            this.label9.Text = "to";
            // 
            // cbTo
            // 
            this.cbTo.DisplayMember = "MatId";
            this.cbTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTo.Location = new System.Drawing.Point(640, 294);
            this.cbTo.Name = "cbTo";
            this.cbTo.Size = new System.Drawing.Size(100, 21);
            this.cbTo.ValueMember = "MatId";
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(640, 320);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(150, 20);
            this.chkAll.Text = "All materials";
            // 
            // frmMaterials
            // 
            this.ClientSize = new System.Drawing.Size(960, 560);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.cbTo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbFrom);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.chkForPurchase);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtNUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtUnit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMatID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.chkNS);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMaterials";
            this.Text = "Master materials";
            this.Load += new System.EventHandler(this.frmMaterials_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bNew;
        private System.Windows.Forms.ToolStripButton bSave;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripButton bAnalysis;
        private System.Windows.Forms.ToolStripButton bPrint;
        private System.Windows.Forms.ToolStripButton bClose;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cbType;
        internal System.Windows.Forms.CheckBox chkNS;
        internal System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Button bFind;
        internal System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtMatID;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox txtNUnit;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txtType;
        internal System.Windows.Forms.CheckBox chkForPurchase;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.ComboBox cbFrom;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.ComboBox cbTo;
        internal System.Windows.Forms.CheckBox chkAll;
    }
}

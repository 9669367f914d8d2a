namespace Esta12
{
    partial class frmMktRates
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
            this.bPrintL = new System.Windows.Forms.ToolStripButton();
            this.bPrint = new System.Windows.Forms.ToolStripButton();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLoc = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLoc = new System.Windows.Forms.TextBox();
            this.bAdd = new System.Windows.Forms.Button();
            this.bRename = new System.Windows.Forms.Button();
            this.bDelLoc = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.cbFrom = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbTo = new System.Windows.Forms.ComboBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bPrintL,
            this.bPrint,
            this.bClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            // 
            // bPrintL
            // 
            this.bPrintL.Name = "bPrintL";
            this.bPrintL.Text = "Rate list (801)";
            this.bPrintL.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bPrint
            // 
            this.bPrint.Name = "bPrint";
            this.bPrint.Text = "Rate list (8010)";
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
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.Text = "Location";
            // 
            // cbLoc
            // 
            this.cbLoc.DisplayMember = "LocName";
            this.cbLoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoc.Location = new System.Drawing.Point(75, 32);
            this.cbLoc.Name = "cbLoc";
            this.cbLoc.Size = new System.Drawing.Size(200, 21);
            this.cbLoc.ValueMember = "LocID";
            this.cbLoc.SelectedIndexChanged += new System.EventHandler(this.loadRates);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(290, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 18);
            this.label2.Text = "Type";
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
            this.cbType.Location = new System.Drawing.Point(330, 32);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(130, 21);
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.loadRates);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 18);
            this.label3.Text = "Name";
            // 
            // txtLoc
            // 
            this.txtLoc.Location = new System.Drawing.Point(75, 60);
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.Size = new System.Drawing.Size(200, 20);
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(285, 59);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(80, 23);
            this.bAdd.Text = "Add";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bRename
            // 
            this.bRename.Location = new System.Drawing.Point(370, 59);
            this.bRename.Name = "bRename";
            this.bRename.Size = new System.Drawing.Size(80, 23);
            this.bRename.Text = "Rename";
            this.bRename.Click += new System.EventHandler(this.bRename_Click);
            // 
            // bDelLoc
            // 
            this.bDelLoc.Location = new System.Drawing.Point(455, 59);
            this.bDelLoc.Name = "bDelLoc";
            this.bDelLoc.Size = new System.Drawing.Size(80, 23);
            this.bDelLoc.Text = "Delete";
            this.bDelLoc.Click += new System.EventHandler(this.bDelLoc_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 90);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(900, 420);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 523);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.Text = "Print from";
            // 
            // cbFrom
            // 
            this.cbFrom.DisplayMember = "MatId";
            this.cbFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrom.Location = new System.Drawing.Point(75, 520);
            this.cbFrom.Name = "cbFrom";
            this.cbFrom.Size = new System.Drawing.Size(100, 21);
            this.cbFrom.ValueMember = "MatId";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(185, 523);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 18);
            this.label5.Text = "to";
            // 
            // cbTo
            // 
            this.cbTo.DisplayMember = "MatId";
            this.cbTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTo.Location = new System.Drawing.Point(210, 520);
            this.cbTo.Name = "cbTo";
            this.cbTo.Size = new System.Drawing.Size(100, 21);
            this.cbTo.ValueMember = "MatId";
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(325, 520);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(150, 20);
            this.chkAll.Text = "All materials";
            // 
            // frmMktRates
            // 
            this.ClientSize = new System.Drawing.Size(925, 550);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.cbTo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbFrom);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bDelLoc);
            this.Controls.Add(this.bRename);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.txtLoc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbLoc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMktRates";
            this.Text = "Locations and market rates";
            this.Load += new System.EventHandler(this.frmMktRates_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bPrintL;
        private System.Windows.Forms.ToolStripButton bPrint;
        private System.Windows.Forms.ToolStripButton bClose;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox cbLoc;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtLoc;
        private System.Windows.Forms.Button bAdd;
        private System.Windows.Forms.Button bRename;
        private System.Windows.Forms.Button bDelLoc;
        internal System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ComboBox cbFrom;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ComboBox cbTo;
        internal System.Windows.Forms.CheckBox chkAll;
    }
}

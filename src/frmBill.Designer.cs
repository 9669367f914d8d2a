namespace Esta12
{
    partial class frmBill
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
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bTotals = new System.Windows.Forms.ToolStripButton();
            this.bConst = new System.Windows.Forms.ToolStripButton();
            this.bML = new System.Windows.Forms.ToolStripButton();
            this.bReports = new System.Windows.Forms.ToolStripDropDownButton();
            this.rBill = new System.Windows.Forms.ToolStripMenuItem();
            this.rDev = new System.Windows.Forms.ToolStripMenuItem();
            this.rCement = new System.Windows.Forms.ToolStripMenuItem();
            this.rPartRate = new System.Windows.Forms.ToolStripMenuItem();
            this.rRevEst = new System.Windows.Forms.ToolStripMenuItem();
            this.rBillForm = new System.Windows.Forms.ToolStripMenuItem();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.dgBills = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBillDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCommDate = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtComplDate = new System.Windows.Forms.TextBox();
            this.chkFinal = new System.Windows.Forms.CheckBox();
            this.btnSaveBill = new System.Windows.Forms.Button();
            this.pConst = new System.Windows.Forms.Panel();
            this.dgConst = new System.Windows.Forms.DataGridView();
            this.btnSaveConst = new System.Windows.Forms.Button();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.cbSrc = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStmt = new System.Windows.Forms.TextBox();
            this.btnShowSrc = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgSrc = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBills)).BeginInit();
            this.pConst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgConst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSrc)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNew,
            this.bDelete,
            this.bTotals,
            this.bConst,
            this.bML,
            this.bReports,
            this.bClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(982, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // bNew
            // 
            this.bNew.Name = "bNew";
            this.bNew.Text = "New Bill";
            this.bNew.Click += new System.EventHandler(this.bNew_Click);
            // 
            // bDelete
            // 
            this.bDelete.Name = "bDelete";
            this.bDelete.Text = "Delete Bill";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bTotals
            // 
            this.bTotals.Name = "bTotals";
            this.bTotals.Text = "Totals && Deductions";
            this.bTotals.Click += new System.EventHandler(this.bTotals_Click);
            // 
            // bConst
            // 
            this.bConst.Name = "bConst";
            this.bConst.Text = "Bill Constants";
            this.bConst.Click += new System.EventHandler(this.bConst_Click);
            // 
            // bML
            // 
            this.bML.Name = "bML";
            this.bML.Text = "Material && Labour";
            this.bML.Click += new System.EventHandler(this.bML_Click);
            // 
            // bReports
            // 
            this.bReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rBill,
            this.rDev,
            this.rCement,
            this.rPartRate,
            this.rRevEst,
            this.rBillForm});
            this.bReports.Name = "bReports";
            this.bReports.Text = "Reports";
            // 
            // rBill
            // 
            this.rBill.Name = "rBill";
            this.rBill.Tag = "18";
            this.rBill.Text = "Bill Schedule";
            this.rBill.Click += new System.EventHandler(this.report_Click);
            // 
            // rDev
            // 
            this.rDev.Name = "rDev";
            this.rDev.Tag = "19";
            this.rDev.Text = "Deviation Statement";
            this.rDev.Click += new System.EventHandler(this.report_Click);
            // 
            // rCement
            // 
            this.rCement.Name = "rCement";
            this.rCement.Tag = "21";
            this.rCement.Text = "Cement Consumption";
            this.rCement.Click += new System.EventHandler(this.report_Click);
            // 
            // rPartRate
            // 
            this.rPartRate.Name = "rPartRate";
            this.rPartRate.Tag = "23";
            this.rPartRate.Text = "Part-Rate Statement";
            this.rPartRate.Click += new System.EventHandler(this.report_Click);
            // 
            // rRevEst
            // 
            this.rRevEst.Name = "rRevEst";
            this.rRevEst.Tag = "24";
            this.rRevEst.Text = "Revised Estimate";
            this.rRevEst.Click += new System.EventHandler(this.report_Click);
            // 
            // rBillForm
            // 
            this.rBillForm.Name = "rBillForm";
            this.rBillForm.Tag = "25";
            this.rBillForm.Text = "Bill Form";
            this.rBillForm.Click += new System.EventHandler(this.report_Click);
            // 
            // bClose
            // 
            this.bClose.Name = "bClose";
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // dgBills
            // 
            this.dgBills.AllowUserToAddRows = false;
            this.dgBills.AllowUserToDeleteRows = false;
            this.dgBills.Location = new System.Drawing.Point(10, 35);
            this.dgBills.MultiSelect = false;
            this.dgBills.Name = "dgBills";
            this.dgBills.ReadOnly = true;
            this.dgBills.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBills.Size = new System.Drawing.Size(420, 150);
            this.dgBills.TabIndex = 1;
            this.dgBills.SelectionChanged += new System.EventHandler(this.dgBills_SelectionChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(440, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.Text = "Bill Date";
            // 
            // txtBillDate
            // 
            this.txtBillDate.Location = new System.Drawing.Point(560, 35);
            this.txtBillDate.Name = "txtBillDate";
            this.txtBillDate.Size = new System.Drawing.Size(150, 20);
            this.txtBillDate.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(440, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.Text = "Commencement";
            // 
            // txtCommDate
            // 
            this.txtCommDate.Location = new System.Drawing.Point(560, 61);
            this.txtCommDate.Name = "txtCommDate";
            this.txtCommDate.Size = new System.Drawing.Size(150, 20);
            this.txtCommDate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(440, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.Text = "Completion";
            // 
            // txtComplDate
            // 
            this.txtComplDate.Location = new System.Drawing.Point(560, 87);
            this.txtComplDate.Name = "txtComplDate";
            this.txtComplDate.Size = new System.Drawing.Size(150, 20);
            this.txtComplDate.TabIndex = 4;
            // 
            // chkFinal
            // 
            this.chkFinal.Location = new System.Drawing.Point(560, 113);
            this.chkFinal.Name = "chkFinal";
            this.chkFinal.Size = new System.Drawing.Size(150, 20);
            this.chkFinal.TabIndex = 5;
            this.chkFinal.Text = "Final Bill";
            // 
            // btnSaveBill
            // 
            this.btnSaveBill.Location = new System.Drawing.Point(560, 145);
            this.btnSaveBill.Name = "btnSaveBill";
            this.btnSaveBill.Size = new System.Drawing.Size(150, 30);
            this.btnSaveBill.TabIndex = 6;
            this.btnSaveBill.Text = "Save Bill";
            this.btnSaveBill.Click += new System.EventHandler(this.btnSaveBill_Click);
            // 
            // pConst
            // 
            this.pConst.Controls.Add(this.dgConst);
            this.pConst.Controls.Add(this.btnSaveConst);
            this.pConst.Location = new System.Drawing.Point(10, 195);
            this.pConst.Name = "pConst";
            this.pConst.Size = new System.Drawing.Size(960, 110);
            this.pConst.TabIndex = 7;
            this.pConst.Visible = false;
            // 
            // dgConst
            // 
            this.dgConst.AllowUserToAddRows = false;
            this.dgConst.AllowUserToDeleteRows = false;
            this.dgConst.Location = new System.Drawing.Point(0, 0);
            this.dgConst.Name = "dgConst";
            this.dgConst.Size = new System.Drawing.Size(840, 110);
            this.dgConst.TabIndex = 0;
            // 
            // btnSaveConst
            // 
            this.btnSaveConst.Location = new System.Drawing.Point(850, 0);
            this.btnSaveConst.Name = "btnSaveConst";
            this.btnSaveConst.Size = new System.Drawing.Size(110, 30);
            this.btnSaveConst.TabIndex = 1;
            this.btnSaveConst.Text = "Save Constants";
            this.btnSaveConst.Click += new System.EventHandler(this.btnSaveConst_Click);
            // 
            // dgItems
            // 
            this.dgItems.AllowUserToAddRows = false;
            this.dgItems.AllowUserToDeleteRows = false;
            this.dgItems.Location = new System.Drawing.Point(10, 315);
            this.dgItems.Name = "dgItems";
            this.dgItems.Size = new System.Drawing.Size(960, 200);
            this.dgItems.TabIndex = 8;
            this.dgItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgItems_CellEndEdit);
            // 
            // cbSrc
            // 
            this.cbSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSrc.Items.AddRange(new object[] {
            "Estimate",
            "Extra Items",
            "Substituted Items"});
            this.cbSrc.Location = new System.Drawing.Point(10, 525);
            this.cbSrc.Name = "cbSrc";
            this.cbSrc.Size = new System.Drawing.Size(150, 21);
            this.cbSrc.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(170, 528);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.Text = "Stmt No.";
            // 
            // txtStmt
            // 
            this.txtStmt.Location = new System.Drawing.Point(230, 525);
            this.txtStmt.Name = "txtStmt";
            this.txtStmt.Size = new System.Drawing.Size(50, 20);
            this.txtStmt.TabIndex = 10;
            this.txtStmt.Text = "1";
            // 
            // btnShowSrc
            // 
            this.btnShowSrc.Location = new System.Drawing.Point(290, 522);
            this.btnShowSrc.Name = "btnShowSrc";
            this.btnShowSrc.Size = new System.Drawing.Size(110, 27);
            this.btnShowSrc.TabIndex = 11;
            this.btnShowSrc.Text = "Show Items";
            this.btnShowSrc.Click += new System.EventHandler(this.btnShowSrc_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(410, 522);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 27);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "Add to Bill";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgSrc
            // 
            this.dgSrc.AllowUserToAddRows = false;
            this.dgSrc.AllowUserToDeleteRows = false;
            this.dgSrc.Location = new System.Drawing.Point(10, 555);
            this.dgSrc.Name = "dgSrc";
            this.dgSrc.ReadOnly = true;
            this.dgSrc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSrc.Size = new System.Drawing.Size(960, 90);
            this.dgSrc.TabIndex = 13;
            // 
            // frmBill
            // 
            this.ClientSize = new System.Drawing.Size(982, 653);
            this.Controls.Add(this.dgSrc);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnShowSrc);
            this.Controls.Add(this.txtStmt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSrc);
            this.Controls.Add(this.dgItems);
            this.Controls.Add(this.pConst);
            this.Controls.Add(this.btnSaveBill);
            this.Controls.Add(this.chkFinal);
            this.Controls.Add(this.txtComplDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCommDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBillDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgBills);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmBill";
            this.Text = "Bills";
            this.Load += new System.EventHandler(this.frmBill_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBills)).EndInit();
            this.pConst.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgConst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSrc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bNew;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripButton bTotals;
        private System.Windows.Forms.ToolStripButton bConst;
        private System.Windows.Forms.ToolStripButton bML;
        private System.Windows.Forms.ToolStripDropDownButton bReports;
        private System.Windows.Forms.ToolStripMenuItem rBill;
        private System.Windows.Forms.ToolStripMenuItem rDev;
        private System.Windows.Forms.ToolStripMenuItem rCement;
        private System.Windows.Forms.ToolStripMenuItem rPartRate;
        private System.Windows.Forms.ToolStripMenuItem rRevEst;
        private System.Windows.Forms.ToolStripMenuItem rBillForm;
        private System.Windows.Forms.ToolStripButton bClose;
        internal System.Windows.Forms.DataGridView dgBills;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtBillDate;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox txtCommDate;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtComplDate;
        internal System.Windows.Forms.CheckBox chkFinal;
        private System.Windows.Forms.Button btnSaveBill;
        private System.Windows.Forms.Panel pConst;
        internal System.Windows.Forms.DataGridView dgConst;
        private System.Windows.Forms.Button btnSaveConst;
        internal System.Windows.Forms.DataGridView dgItems;
        internal System.Windows.Forms.ComboBox cbSrc;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox txtStmt;
        private System.Windows.Forms.Button btnShowSrc;
        private System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.DataGridView dgSrc;
    }
}

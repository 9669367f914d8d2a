namespace Esta12
{
    partial class frmSubs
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
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.bAnal = new System.Windows.Forms.ToolStripButton();
            this.bMeas = new System.Windows.Forms.ToolStripButton();
            this.bReports = new System.Windows.Forms.ToolStripDropDownButton();
            this.rStmt = new System.Windows.Forms.ToolStripMenuItem();
            this.rMeas = new System.Windows.Forms.ToolStripMenuItem();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.dgStmts = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAuthority = new System.Windows.Forms.TextBox();
            this.chkClosed = new System.Windows.Forms.CheckBox();
            this.btnSaveStmt = new System.Windows.Forms.Button();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.btnDelItem = new System.Windows.Forms.Button();
            this.dgEst = new System.Windows.Forms.DataGridView();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgMaster = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStmts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNew,
            this.bDelete,
            this.bSave,
            this.bAnal,
            this.bMeas,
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
            this.bNew.Text = "New Statement";
            this.bNew.Click += new System.EventHandler(this.bNew_Click);
            // 
            // bDelete
            // 
            this.bDelete.Name = "bDelete";
            this.bDelete.Text = "Delete Statement";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bSave
            // 
            this.bSave.Name = "bSave";
            this.bSave.Text = "Save Quantities";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bAnal
            // 
            this.bAnal.Name = "bAnal";
            this.bAnal.Text = "Analysis && Rates";
            this.bAnal.Click += new System.EventHandler(this.bAnal_Click);
            // 
            // bMeas
            // 
            this.bMeas.Name = "bMeas";
            this.bMeas.Text = "Measurements";
            this.bMeas.Click += new System.EventHandler(this.bMeas_Click);
            // 
            // bReports
            // 
            this.bReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rStmt,
            this.rMeas});
            this.bReports.Name = "bReports";
            this.bReports.Text = "Reports";
            // 
            // rStmt
            // 
            this.rStmt.Name = "rStmt";
            this.rStmt.Tag = "17";
            this.rStmt.Text = "Substituted Item Statement";
            this.rStmt.Click += new System.EventHandler(this.report_Click);
            // 
            // rMeas
            // 
            this.rMeas.Name = "rMeas";
            this.rMeas.Tag = "1001";
            this.rMeas.Text = "Measurements";
            this.rMeas.Click += new System.EventHandler(this.report_Click);
            // 
            // bClose
            // 
            this.bClose.Name = "bClose";
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // dgStmts
            // 
            this.dgStmts.AllowUserToAddRows = false;
            this.dgStmts.AllowUserToDeleteRows = false;
            this.dgStmts.Location = new System.Drawing.Point(10, 35);
            this.dgStmts.MultiSelect = false;
            this.dgStmts.Name = "dgStmts";
            this.dgStmts.ReadOnly = true;
            this.dgStmts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStmts.Size = new System.Drawing.Size(560, 130);
            this.dgStmts.TabIndex = 1;
            this.dgStmts.SelectionChanged += new System.EventHandler(this.dgStmts_SelectionChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(580, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "Authority";
            // 
            // txtAuthority
            // 
            this.txtAuthority.Location = new System.Drawing.Point(660, 35);
            this.txtAuthority.Name = "txtAuthority";
            this.txtAuthority.Size = new System.Drawing.Size(310, 20);
            this.txtAuthority.TabIndex = 2;
            // 
            // chkClosed
            // 
            this.chkClosed.Location = new System.Drawing.Point(660, 65);
            this.chkClosed.Name = "chkClosed";
            this.chkClosed.Size = new System.Drawing.Size(150, 20);
            this.chkClosed.TabIndex = 3;
            this.chkClosed.Text = "Closed";
            // 
            // btnSaveStmt
            // 
            this.btnSaveStmt.Location = new System.Drawing.Point(660, 95);
            this.btnSaveStmt.Name = "btnSaveStmt";
            this.btnSaveStmt.Size = new System.Drawing.Size(150, 30);
            this.btnSaveStmt.TabIndex = 4;
            this.btnSaveStmt.Text = "Save Statement";
            this.btnSaveStmt.Click += new System.EventHandler(this.btnSaveStmt_Click);
            // 
            // dgItems
            // 
            this.dgItems.AllowUserToAddRows = false;
            this.dgItems.AllowUserToDeleteRows = false;
            this.dgItems.Location = new System.Drawing.Point(10, 175);
            this.dgItems.Name = "dgItems";
            this.dgItems.Size = new System.Drawing.Size(840, 200);
            this.dgItems.TabIndex = 5;
            // 
            // btnDelItem
            // 
            this.btnDelItem.Location = new System.Drawing.Point(860, 175);
            this.btnDelItem.Name = "btnDelItem";
            this.btnDelItem.Size = new System.Drawing.Size(110, 30);
            this.btnDelItem.TabIndex = 10;
            this.btnDelItem.Text = "Delete Item";
            this.btnDelItem.Click += new System.EventHandler(this.btnDelItem_Click);
            // 
            // dgEst
            // 
            this.dgEst.AllowUserToAddRows = false;
            this.dgEst.AllowUserToDeleteRows = false;
            this.dgEst.Location = new System.Drawing.Point(10, 470);
            this.dgEst.MultiSelect = false;
            this.dgEst.Name = "dgEst";
            this.dgEst.ReadOnly = true;
            this.dgEst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEst.Size = new System.Drawing.Size(475, 175);
            this.dgEst.TabIndex = 11;
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(495, 438);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(150, 20);
            this.txtFind.TabIndex = 6;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(655, 435);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(110, 27);
            this.btnFind.TabIndex = 7;
            this.btnFind.Text = "Find Items";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(775, 435);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 27);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "Substitute";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgMaster
            // 
            this.dgMaster.AllowUserToAddRows = false;
            this.dgMaster.AllowUserToDeleteRows = false;
            this.dgMaster.Location = new System.Drawing.Point(495, 470);
            this.dgMaster.MultiSelect = false;
            this.dgMaster.Name = "dgMaster";
            this.dgMaster.ReadOnly = true;
            this.dgMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMaster.Size = new System.Drawing.Size(475, 175);
            this.dgMaster.TabIndex = 9;
            // 
            // frmExtra
            // 
            this.ClientSize = new System.Drawing.Size(982, 653);
            this.Controls.Add(this.dgMaster);
            this.Controls.Add(this.dgEst);
            this.Controls.Add(this.btnDelItem);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.dgItems);
            this.Controls.Add(this.btnSaveStmt);
            this.Controls.Add(this.chkClosed);
            this.Controls.Add(this.txtAuthority);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgStmts);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSubs";
            this.Text = "Substituted Items";
            this.Load += new System.EventHandler(this.frmSubs_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStmts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMaster)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bNew;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripButton bAnal;
        private System.Windows.Forms.ToolStripButton bMeas;
        private System.Windows.Forms.ToolStripButton bSave;
        private System.Windows.Forms.ToolStripDropDownButton bReports;
        private System.Windows.Forms.ToolStripMenuItem rStmt;
        private System.Windows.Forms.ToolStripMenuItem rMeas;
        private System.Windows.Forms.ToolStripButton bClose;
        internal System.Windows.Forms.DataGridView dgStmts;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtAuthority;
        internal System.Windows.Forms.CheckBox chkClosed;
        private System.Windows.Forms.Button btnSaveStmt;
        internal System.Windows.Forms.DataGridView dgItems;
        private System.Windows.Forms.Button btnDelItem;
        internal System.Windows.Forms.DataGridView dgEst;
        internal System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.DataGridView dgMaster;
    }
}

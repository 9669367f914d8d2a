namespace Esta12
{
    partial class frmEstBranch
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
            this.bSave = new System.Windows.Forms.ToolStripButton();
            this.bClose = new System.Windows.Forms.ToolStripButton();
            this.dgBranch = new System.Windows.Forms.DataGridView();
            this.colHead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkShowHeader = new System.Windows.Forms.CheckBox();
            this.lblSigns = new System.Windows.Forms.Label();
            this.dgSigns = new System.Windows.Forms.DataGridView();
            this.txtDesig = new System.Windows.Forms.TextBox();
            this.txtStamp = new System.Windows.Forms.TextBox();
            this.bAdd = new System.Windows.Forms.Button();
            this.bUpdate = new System.Windows.Forms.Button();
            this.bDelete = new System.Windows.Forms.Button();
            this.lblRep = new System.Windows.Forms.Label();
            this.cbRep = new System.Windows.Forms.ComboBox();
            this.dgCells = new System.Windows.Forms.DataGridView();
            this.colCell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesig = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bSaveCells = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSigns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCells)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bSave,
            this.bClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // bSave
            // 
            this.bSave.Name = "bSave";
            this.bSave.Text = "Save";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bClose
            // 
            this.bClose.Name = "bClose";
            this.bClose.Text = "Close";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // dgBranch
            // 
            this.dgBranch.AllowUserToAddRows = false;
            this.dgBranch.AllowUserToDeleteRows = false;
            this.dgBranch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHead,
            this.colText});
            this.dgBranch.Location = new System.Drawing.Point(12, 40);
            this.dgBranch.Name = "dgBranch";
            this.dgBranch.RowHeadersVisible = false;
            this.dgBranch.Size = new System.Drawing.Size(420, 360);
            this.dgBranch.TabIndex = 1;
            // 
            // colHead
            // 
            this.colHead.HeaderText = "Heading";
            this.colHead.Name = "colHead";
            this.colHead.ReadOnly = true;
            this.colHead.Width = 110;
            // 
            // colText
            // 
            this.colText.HeaderText = "Text";
            this.colText.Name = "colText";
            this.colText.Width = 290;
            // 
            // chkShowHeader
            // 
            this.chkShowHeader.Location = new System.Drawing.Point(12, 408);
            this.chkShowHeader.Name = "chkShowHeader";
            this.chkShowHeader.Size = new System.Drawing.Size(420, 24);
            this.chkShowHeader.TabIndex = 2;
            this.chkShowHeader.Text = "Show the office heading in reports";
            // 
            // lblSigns
            // 
            this.lblSigns.Location = new System.Drawing.Point(450, 40);
            this.lblSigns.Name = "lblSigns";
            this.lblSigns.Size = new System.Drawing.Size(330, 18);
            this.lblSigns.Text = "Designations";
            // 
            // dgSigns
            // 
            this.dgSigns.AllowUserToAddRows = false;
            this.dgSigns.AllowUserToDeleteRows = false;
            this.dgSigns.Location = new System.Drawing.Point(450, 60);
            this.dgSigns.Name = "dgSigns";
            this.dgSigns.ReadOnly = true;
            this.dgSigns.RowHeadersVisible = false;
            this.dgSigns.Size = new System.Drawing.Size(330, 160);
            this.dgSigns.TabIndex = 3;
            this.dgSigns.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSigns_CellClick);
            // 
            // txtDesig
            // 
            this.txtDesig.Location = new System.Drawing.Point(450, 228);
            this.txtDesig.Name = "txtDesig";
            this.txtDesig.Size = new System.Drawing.Size(70, 20);
            this.txtDesig.TabIndex = 4;
            // 
            // txtStamp
            // 
            this.txtStamp.Location = new System.Drawing.Point(525, 228);
            this.txtStamp.Name = "txtStamp";
            this.txtStamp.Size = new System.Drawing.Size(255, 20);
            this.txtStamp.TabIndex = 5;
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(450, 256);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(75, 25);
            this.bAdd.TabIndex = 6;
            this.bAdd.Text = "Add";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bUpdate
            // 
            this.bUpdate.Location = new System.Drawing.Point(530, 256);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(75, 25);
            this.bUpdate.TabIndex = 7;
            this.bUpdate.Text = "Update";
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(610, 256);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(75, 25);
            this.bDelete.TabIndex = 8;
            this.bDelete.Text = "Delete";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // lblRep
            // 
            this.lblRep.Location = new System.Drawing.Point(450, 295);
            this.lblRep.Name = "lblRep";
            this.lblRep.Size = new System.Drawing.Size(48, 18);
            this.lblRep.Text = "Report";
            // 
            // cbRep
            // 
            this.cbRep.DisplayMember = "RepName";
            this.cbRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRep.Location = new System.Drawing.Point(500, 292);
            this.cbRep.Name = "cbRep";
            this.cbRep.Size = new System.Drawing.Size(280, 21);
            this.cbRep.TabIndex = 9;
            this.cbRep.ValueMember = "RepID";
            this.cbRep.SelectedIndexChanged += new System.EventHandler(this.cbRep_SelectedIndexChanged);
            // 
            // dgCells
            // 
            this.dgCells.AllowUserToAddRows = false;
            this.dgCells.AllowUserToDeleteRows = false;
            this.dgCells.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCell,
            this.colDesig});
            this.dgCells.Location = new System.Drawing.Point(450, 320);
            this.dgCells.Name = "dgCells";
            this.dgCells.RowHeadersVisible = false;
            this.dgCells.Size = new System.Drawing.Size(330, 170);
            this.dgCells.TabIndex = 10;
            // 
            // colCell
            // 
            this.colCell.HeaderText = "Cell";
            this.colCell.Name = "colCell";
            this.colCell.ReadOnly = true;
            this.colCell.Width = 60;
            // 
            // colDesig
            // 
            this.colDesig.HeaderText = "Designation";
            this.colDesig.Name = "colDesig";
            this.colDesig.Width = 200;
            // 
            // bSaveCells
            // 
            this.bSaveCells.Location = new System.Drawing.Point(450, 496);
            this.bSaveCells.Name = "bSaveCells";
            this.bSaveCells.Size = new System.Drawing.Size(100, 25);
            this.bSaveCells.TabIndex = 11;
            this.bSaveCells.Text = "Save cells";
            this.bSaveCells.Click += new System.EventHandler(this.bSaveCells_Click);
            // 
            // frmEstBranch
            // 
            this.ClientSize = new System.Drawing.Size(800, 530);
            this.Controls.Add(this.bSaveCells);
            this.Controls.Add(this.dgCells);
            this.Controls.Add(this.cbRep);
            this.Controls.Add(this.lblRep);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.bUpdate);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.txtStamp);
            this.Controls.Add(this.txtDesig);
            this.Controls.Add(this.dgSigns);
            this.Controls.Add(this.lblSigns);
            this.Controls.Add(this.chkShowHeader);
            this.Controls.Add(this.dgBranch);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmEstBranch";
            this.Text = "Stamp";
            this.Load += new System.EventHandler(this.frmEstBranch_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSigns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCells)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton bSave;
        private System.Windows.Forms.ToolStripButton bClose;
        internal System.Windows.Forms.DataGridView dgBranch;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHead;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText;
        internal System.Windows.Forms.CheckBox chkShowHeader;
        private System.Windows.Forms.Label lblSigns;
        internal System.Windows.Forms.DataGridView dgSigns;
        internal System.Windows.Forms.TextBox txtDesig;
        internal System.Windows.Forms.TextBox txtStamp;
        private System.Windows.Forms.Button bAdd;
        private System.Windows.Forms.Button bUpdate;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.Label lblRep;
        internal System.Windows.Forms.ComboBox cbRep;
        internal System.Windows.Forms.DataGridView dgCells;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCell;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesig;
        private System.Windows.Forms.Button bSaveCells;
    }
}
